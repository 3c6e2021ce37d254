/*
 * A Xamarin.Forms view whose content is built from its XAML markup.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
	public partial class BorderIntegrationView : ContentView
	{
		public BorderIntegrationView()
		{
			// Builds the XAML-declared elements; it must run before they are used.
			InitializeComponent();
		}
	}
}
