// Stand-in for the controls' library (which cannot be had): one item or many chosen in a combo
// box.
namespace Telerik.XamarinForms.Input
{
    public enum ComboBoxSelectionMode
    {
        Single,
        Multiple
    }
}
