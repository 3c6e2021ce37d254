// Stand-in for the controls' library (which cannot be had): where a popup opens, relative to its
// placement target or the screen.
namespace Telerik.XamarinForms.Primitives
{
    public enum PlacementMode
    {
        Left,
        Right,
        Top,
        Bottom,
        Center,
        Relative
    }
}
