// Stand-in for the controls' library (which cannot be had): which lines between a data grid's cells show.
namespace Telerik.XamarinForms.DataGrid
{
    public enum GridLinesVisibility
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}
