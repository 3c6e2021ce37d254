// Stand-in for the controls' library (which cannot be had): which sides of a list item its border
// is drawn on.
namespace Telerik.XamarinForms.DataControls.ListView
{
    public enum BorderLocation
    {
        None,
        Top,
        Bottom,
        All
    }
}
