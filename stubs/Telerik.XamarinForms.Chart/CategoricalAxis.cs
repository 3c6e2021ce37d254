// Stand-in for the controls' library (which cannot be had): an axis of categories.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class CategoricalAxis : Axis
    {
    }
}
