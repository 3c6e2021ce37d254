// Stand-in for the controls' library (which cannot be had): the decrease or increase button in a
// numeric input's template.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input.NumericInput
{
    public class NumericInputButton : Button
    {
    }
}
