// Stand-in for the controls' library (which cannot be had): how a popup animates when it opens.
namespace Telerik.XamarinForms.Primitives
{
    public enum PopupAnimationType
    {
        None,
        Fade,
        Zoom
    }
}
