/*
 * Code-behind for a compiled XAML page that loads its layout, then sets a background color that
 * follows the system light or dark theme.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.ImageEditor;


namespace TORRIVEX.Examples.ImageEditorControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditImageView : ContentPage
    {
        public EditImageView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it replaces any background set in XAML; a missing
            // resource key throws here.
            this.SetAppThemeColor(BackgroundColorProperty, (Color)Application.Current.Resources["DarkBackgroundColorLight"], (Color)Application.Current.Resources["DarkBackgroundColorDark"]);
        }
    }
}
