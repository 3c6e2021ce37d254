// Stand-in for the controls' library (which cannot be had): reads a named value of an item, be it a
// plain object's property or a column of a data row.
using System.Data;

namespace Telerik.XamarinForms.Common.Data
{
    public static class PropertyValue
    {
        public static object Of(object item, string name)
        {
            if (item == null || string.IsNullOrEmpty(name))
            {
                return item;
            }

            if (item is DataRowView rowView)
            {
                item = rowView.Row;
            }

            if (item is DataRow row)
            {
                return row.Table.Columns.Contains(name) && !row.IsNull(name) ? row[name] : null;
            }

            return item.GetType().GetProperty(name)?.GetValue(item);
        }
    }
}
