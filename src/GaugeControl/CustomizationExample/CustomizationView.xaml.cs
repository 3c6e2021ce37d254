/*
 * Xamarin.Forms ContentView code-behind whose constructor only builds the view from its XAML
 * markup.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.GaugeControl.CustomizationExample
{
	public partial class CustomizationView : ContentView
	{
		public CustomizationView()
		{
			InitializeComponent();
		}
	}
}
