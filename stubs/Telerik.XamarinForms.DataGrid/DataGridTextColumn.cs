// Stand-in for the controls' library (which cannot be had): a data grid column that shows a property as text.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public class DataGridTextColumn : DataGridTypedColumn
    {
    }
}
