/*
 * Builds a compiled XAML view whose moviesList rows use a code-built template, passing the view
 * itself to each loader.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TimeSpanPickerControl.ConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
	{
		public ConfigurationView ()
		{
			// Must run before the template line, since it sets up moviesList.
			this.InitializeComponent();

			// The movie rows are built in code (ConfigurationView.MovieTemplate.cs).
			this.moviesList.ItemTemplate = new DataTemplate(() => new MovieTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate());
		}
	}
}
