// Stand-in for the controls' library (which cannot be had): the increase or decrease button of a
// numeric input's template; it clicks and runs its command as a button does.
namespace Telerik.XamarinForms.Input.NumericInput
{
    public class NumericInputButton : RadButton
    {
    }
}
