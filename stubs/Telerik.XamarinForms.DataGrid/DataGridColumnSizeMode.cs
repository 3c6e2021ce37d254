// Stand-in for the controls' library (which cannot be had): how a data grid column takes its width.
namespace Telerik.XamarinForms.DataGrid
{
    public enum DataGridColumnSizeMode
    {
        Fixed,
        Stretch,
        Auto
    }
}
