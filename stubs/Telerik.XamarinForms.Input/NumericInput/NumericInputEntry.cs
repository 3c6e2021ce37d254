// Stand-in for the controls' library (which cannot be had): the entry of a numeric input's
// template; it edits text as an entry does.
namespace Telerik.XamarinForms.Input.NumericInput
{
    public class NumericInputEntry : RadEntry
    {
    }
}
