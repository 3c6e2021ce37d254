/*
 * Code-behind for a Xamarin.Forms content view defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
	public partial class ButtonsIntegrationView : ContentView
	{
		public ButtonsIntegrationView()
		{
			// Loads the XAML markup and creates its declared child controls.
			InitializeComponent();
		}
	}
}
