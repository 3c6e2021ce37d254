// Stand-in for the controls' library (which cannot be had): a categorical series drawn as bars.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class BarSeries : CategoricalSeries
    {
    }
}
