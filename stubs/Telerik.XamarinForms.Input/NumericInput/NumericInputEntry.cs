// Stand-in for the controls' library (which cannot be had): the entry in a numeric input's
// template.
namespace Telerik.XamarinForms.Input.NumericInput
{
    public class NumericInputEntry : RadEntry
    {
    }
}
