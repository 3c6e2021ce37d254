// Stand-in for the controls' library (which cannot be had): a gauge whose scale runs bottom to top.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public class RadVerticalGauge : RadGaugeBase
    {
    }
}
