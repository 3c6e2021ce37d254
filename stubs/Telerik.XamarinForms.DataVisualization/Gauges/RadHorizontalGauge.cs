// Stand-in for the controls' library (which cannot be had): a gauge whose scale runs left to right.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public class RadHorizontalGauge : RadGaugeBase
    {
    }
}
