/*
 * Builds a Xamarin.Forms page from its compiled XAML and gives it a background that follows the
 * app's light or dark theme.
 */
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.RichTextEditorControl.ImportExportExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FileSaveView : ContentPage
	{
		public FileSaveView()
		{
			InitializeComponent();
            // Both resource keys must exist and hold Color values, or the lookup or cast throws.
            this.SetAppThemeColor(BackgroundColorProperty, (Color)Application.Current.Resources["DarkBackgroundColorLight"], (Color)Application.Current.Resources["DarkBackgroundColorDark"]);
        }
	}
}
