// Stand-in for the controls' library (which cannot be had): a categorical series drawn as an area.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class AreaSeries : CategoricalSeries
    {
    }
}
