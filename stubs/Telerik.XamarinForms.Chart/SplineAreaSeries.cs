// Stand-in for the controls' library (which cannot be had): a categorical series drawn as a smooth area.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class SplineAreaSeries : CategoricalSeries
    {
    }
}
