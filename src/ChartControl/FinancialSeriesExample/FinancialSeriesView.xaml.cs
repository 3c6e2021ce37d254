/*
 * Partial view class whose constructor builds its layout from paired XAML markup.
 */
using Xamarin.Forms;
using TORRIVEX.Views;

namespace TORRIVEX.Examples.ChartControl.FinancialSeriesExample
{
    public partial class FinancialSeriesView : GalleryExampleViewBase
    {
        public FinancialSeriesView()
        {
            // Must run first, since XAML-named elements stay null until it does.
            InitializeComponent();
        }
    }
}
