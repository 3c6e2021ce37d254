/*
 * Code-behind for a compiled XAML gallery page built on GalleryExampleViewBase.
 */
using TORRIVEX.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.RadialGaugeGalleryExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RadialGaugeGalleryView : GalleryExampleViewBase
	{
		public RadialGaugeGalleryView ()
		{
			// Builds the page's XAML-declared content; named elements are unset until this runs.
			InitializeComponent ();
		}
	}
}
