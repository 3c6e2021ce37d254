// Stand-in for the controls' library (which cannot be had): picks the style of a part of the grid
// (a group header) for the item it shows.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public abstract class DataGridStyleSelector
    {
        public abstract DataGridStyle SelectStyle(object item, BindableObject container);
    }
}
