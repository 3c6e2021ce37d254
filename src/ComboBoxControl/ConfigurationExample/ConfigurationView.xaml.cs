/*
 * Code-behind for a Xamarin.Forms content view whose layout is declared in XAML.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.ComboBoxControl.ConfigurationExample {
	public partial class ConfigurationView : ContentView {
		public ConfigurationView() {
			// Builds the XAML-declared children; named elements are usable only after this call.
			this.InitializeComponent();
		}
	}
}
