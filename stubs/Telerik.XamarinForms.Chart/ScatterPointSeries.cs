// Stand-in for the controls' library (which cannot be had): a scatter series drawn as points.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class ScatterPointSeries : ScatterSeries
    {
    }
}
