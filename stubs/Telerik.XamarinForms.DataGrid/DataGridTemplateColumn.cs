// Stand-in for the controls' library (which cannot be had): a column whose cells come from a
// template; the cell shows the texts of the template's labels.
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public class DataGridTemplateColumn : DataGridColumn
    {
        public override string CellText(object item)
        {
            if (!(this.CellContentTemplate?.CreateContent() is View content))
            {
                return "";
            }

            content.BindingContext = item;
            var labels = content is Layout<View> layout ? layout.Children.OfType<Label>() : new[] { content as Label };
            return string.Join(" ", labels.Where(l => !string.IsNullOrEmpty(l?.Text)).Select(l => l.Text));
        }
    }
}
