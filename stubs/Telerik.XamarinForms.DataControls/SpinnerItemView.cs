// Stand-in for the controls' library (which cannot be had): one item of a picker's spinner, styled
// by the app.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public class SpinnerItemView : Label
    {
    }
}
