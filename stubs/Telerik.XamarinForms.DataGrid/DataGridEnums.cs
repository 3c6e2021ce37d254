// Stand-in for the controls' library (which cannot be had): the grid's modes, as the XAML names them.
namespace Telerik.XamarinForms.DataGrid
{
    public enum DataGridSelectionUnit
    {
        Row,
        Cell
    }

    public enum DataGridSelectionMode
    {
        None,
        Single,
        Multiple
    }

    public enum GridLinesVisibility
    {
        None,
        Horizontal,
        Vertical,
        Both
    }

    public enum DataGridUserGroupMode
    {
        Auto,
        Enabled,
        Disabled
    }

    public enum LoadOnDemandMode
    {
        None,
        Automatic,
        Manual
    }

    public enum DataOperationIndicationMode
    {
        None,
        Indicator
    }
}
