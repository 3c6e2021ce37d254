/*
 * Code-behind for a XAML-defined content view, compiled at build time, with no added logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.VerticalGaugeGalleryExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VerticalGaugeGalleryItem1 : ContentView
	{
		public VerticalGaugeGalleryItem1()
		{
			// Loads the paired XAML layout; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
