// Stand-in for the controls' library (which cannot be had): the direction a control lays its
// items out in.
namespace Telerik.XamarinForms.Common
{
    public enum Orientation
    {
        Vertical,
        Horizontal
    }
}
