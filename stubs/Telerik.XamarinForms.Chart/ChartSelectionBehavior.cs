// Stand-in for the controls' library (which cannot be had): lets a tap select data points or series.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    /// <summary>
    /// No tap is handled here, so nothing is ever selected, unlike the library.
    /// </summary>
    public class ChartSelectionBehavior : ChartBehavior
    {
        public static readonly BindableProperty DataPointSelectionModeProperty =
            BindableProperty.Create(nameof(DataPointSelectionMode), typeof(ChartSelectionMode), typeof(ChartSelectionBehavior));

        public static readonly BindableProperty SeriesSelectionModeProperty =
            BindableProperty.Create(nameof(SeriesSelectionMode), typeof(ChartSelectionMode), typeof(ChartSelectionBehavior));

        public ChartSelectionMode DataPointSelectionMode
        {
            get { return (ChartSelectionMode)this.GetValue(DataPointSelectionModeProperty); }
            set { this.SetValue(DataPointSelectionModeProperty, value); }
        }

        public ChartSelectionMode SeriesSelectionMode
        {
            get { return (ChartSelectionMode)this.GetValue(SeriesSelectionModeProperty); }
            set { this.SetValue(SeriesSelectionModeProperty, value); }
        }
    }
}
