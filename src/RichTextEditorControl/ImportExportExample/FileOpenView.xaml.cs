/*
 * Xamarin.Forms page built from compiled XAML whose background follows the app's light or dark
 * theme.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.RichTextEditorControl.ImportExportExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FileOpenView : ContentPage
    {
        public FileOpenView()
        {
            InitializeComponent();
            // Throws during construction if either resource key is missing or does not hold a
            // Color.
            this.SetAppThemeColor(BackgroundColorProperty, (Color)Application.Current.Resources["DarkBackgroundColorLight"], (Color)Application.Current.Resources["DarkBackgroundColorDark"]);
        }
    }
}
