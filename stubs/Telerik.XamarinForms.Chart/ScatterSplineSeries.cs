// Stand-in for the controls' library (which cannot be had): a scatter series drawn as a smooth line.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class ScatterSplineSeries : ScatterSeries
    {
    }
}
