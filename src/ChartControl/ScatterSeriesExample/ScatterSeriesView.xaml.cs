/*
 * Code-behind for a GalleryExampleViewBase view whose content is defined in its paired XAML.
 */
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ChartControl.ScatterSeriesExample
{
    public partial class ScatterSeriesView : Views.GalleryExampleViewBase
    {
        public ScatterSeriesView()
        {
            // Loads and builds the XAML-defined content; without it the view stays empty.
            this.InitializeComponent();
        }
    }
}
