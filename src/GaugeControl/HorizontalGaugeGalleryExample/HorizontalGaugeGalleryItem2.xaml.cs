/*
 * Backs a Xamarin.Forms content view whose whole layout comes from its XAML markup.
 */
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.DataVisualization.Gauges;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.HorizontalGaugeGalleryExample
{
    public partial class HorizontalGaugeGalleryItem2 : ContentView
    {
        public HorizontalGaugeGalleryItem2()
        {
            // Builds the children declared in XAML; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
