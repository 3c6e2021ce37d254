/*
 * Code-behind for a gallery example view whose content is defined entirely in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ChartControl.PieDonutSeriesExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PieDonutSeriesView : Views.GalleryExampleViewBase
    {
        public PieDonutSeriesView()
        {
            // Loads the XAML-declared elements; named fields stay null until this runs.
            InitializeComponent();
            
        }
    }
}
