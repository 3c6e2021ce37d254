// Stand-in for the controls' library (which cannot be had): a scatter series drawn as a line.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class ScatterLineSeries : ScatterSeries
    {
    }
}
