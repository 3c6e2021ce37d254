/*
 * Code-behind for a XAML content view that just loads its markup when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.AgendaViewConfigurationExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConfigurationView : ContentView
	{
		public ConfigurationView()
		{
			// Builds the controls declared in the XAML; named elements stay null until this runs.
			this.InitializeComponent ();
		}
	}
}
