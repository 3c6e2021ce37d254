/*
 * Code-behind for a Xamarin.Forms page that loads its XAML, then gives it a background color that
 * follows the app's light or dark theme.
 */
using Xamarin.Forms;
namespace TORRIVEX.Examples.ImageEditorControl.CustomToolbarExample
{
    public partial class EditImageView : ContentPage
    {
        public EditImageView()
        {
            InitializeComponent();

            // Both resource keys must exist in the application resources and hold Color values, or
            // the lookup or cast throws.
            this.SetAppThemeColor(VisualElement.BackgroundColorProperty,
                (Color)Application.Current.Resources["DarkBackgroundColorLight"],
                (Color)Application.Current.Resources["DarkBackgroundColorDark"]);
        }
    }
}
