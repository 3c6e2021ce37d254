// Stand-in for the controls' library (which cannot be had): how many shapes of a layer a tap may select.
namespace Telerik.XamarinForms.Map
{
    public enum MapSelectionMode
    {
        None,
        Single,
        Multiple
    }
}
