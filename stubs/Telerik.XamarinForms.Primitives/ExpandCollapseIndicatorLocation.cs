// Stand-in for the controls' library (which cannot be had): where an expandable header shows its
// expand/collapse indicator.
namespace Telerik.XamarinForms.Primitives.Expander
{
    public enum ExpandCollapseIndicatorLocation
    {
        Start,
        End
    }
}
