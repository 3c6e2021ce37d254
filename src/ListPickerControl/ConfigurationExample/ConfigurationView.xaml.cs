/*
 * Code-behind for a content view whose layout is compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListPickerControl.ConfigurationExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConfigurationView : ContentView
	{
		public ConfigurationView ()
		{
			// Builds the XAML-declared children before other setup can use them.
			InitializeComponent ();
		}
	}
}
