/*
 * Code-behind for a content view whose layout comes from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
    public partial class ListViewIntegrationView : ContentView
	{
		public ListViewIntegrationView()
		{
			// Loads the XAML-declared children into this view.
			InitializeComponent();
		}
	}
}
