// Stand-in for the controls' library (which cannot be had): the header of one tab, styled by the
// app. It draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class TabViewHeaderItem : Label
    {
    }
}
