// Stand-in for the controls' library (which cannot be had): how many items a combo box selects.
namespace Telerik.XamarinForms.Input
{
    public enum ComboBoxSelectionMode
    {
        Single,
        Multiple
    }
}
