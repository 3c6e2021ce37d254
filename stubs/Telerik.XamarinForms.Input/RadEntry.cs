// Stand-in for the controls' library (which cannot be had): a text entry; it takes text as a
// Xamarin.Forms entry does.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadEntry : Entry
    {
    }
}
