// Stand-in for the controls' library (which cannot be had): the header of an expander, holding the
// view it shows. It draws no indicator.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class ExpanderHeader : ContentView
    {
    }
}
