/*
 * Code-behind for a Xamarin.Forms view whose content is declared in XAML.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.TreeViewControl.CustomizationExample
{
	public partial class CustomizationView : ContentView
	{
		public CustomizationView()
		{
			// Loads the XAML-declared content; named elements are unset before this.
			InitializeComponent();
		}
	}
}
