// Stand-in for the controls' library (which cannot be had): a scatter series drawn as an area.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class ScatterAreaSeries : ScatterSeries
    {
    }
}
