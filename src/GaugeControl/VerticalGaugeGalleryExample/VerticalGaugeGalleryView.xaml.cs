/*
 * Code-behind for a gallery example page whose XAML layout is compiled at build time.
 */
using TORRIVEX.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.VerticalGaugeGalleryExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerticalGaugeGalleryView : GalleryExampleViewBase
    {
        public VerticalGaugeGalleryView()
        {
            // Loads the controls declared in this class's XAML; without this call they are never
            // created.
            this.InitializeComponent();
        }
    }
}
