// Stand-in for the controls' library (which cannot be had): where an auto-complete view opens its
// suggestions.
namespace Telerik.XamarinForms.Input.AutoCompleteView
{
    public enum PopupPosition
    {
        Auto,
        Bottom,
        Top
    }
}
