// Stand-in for the controls' library (which cannot be had): which lines of a cartesian grid show.
namespace Telerik.XamarinForms.Chart
{
    public enum GridLineVisibility
    {
        None,
        X,
        Y,
        XY
    }
}
