// Stand-in for the controls' library (which cannot be had): what a chart does on touch.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public abstract class ChartBehavior : Element
    {
    }
}
