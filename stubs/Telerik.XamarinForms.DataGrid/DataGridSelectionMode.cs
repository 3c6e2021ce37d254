// Stand-in for the controls' library (which cannot be had): how many rows of a data grid a tap may select.
namespace Telerik.XamarinForms.DataGrid
{
    public enum DataGridSelectionMode
    {
        None,
        Single,
        Multiple
    }
}
