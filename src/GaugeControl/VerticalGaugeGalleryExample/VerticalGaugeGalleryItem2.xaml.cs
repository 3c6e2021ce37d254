/*
 * A gallery item view whose layout is defined entirely in its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.VerticalGaugeGalleryExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VerticalGaugeGalleryItem2 : ContentView
	{
		public VerticalGaugeGalleryItem2()
		{
			// Builds the children declared in the paired XAML; skipping it leaves the view empty.
			this.InitializeComponent();
		}
	}
}
