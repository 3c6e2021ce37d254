// Stand-in for the controls' library (which cannot be had): a chart of pie series.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class RadPieChart : RadChartBase
    {
    }
}
