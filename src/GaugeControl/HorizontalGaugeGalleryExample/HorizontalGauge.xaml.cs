/*
 * Code-behind for a view whose layout is defined in compiled XAML; it adds no logic beyond loading
 * that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.HorizontalGaugeGalleryExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HorizontalGaugeGalleryView
    {
        public HorizontalGaugeGalleryView()
        {
            // Builds the elements declared in the markup; named element fields stay null until
            // this call runs.
            InitializeComponent();
        }
    }
}
