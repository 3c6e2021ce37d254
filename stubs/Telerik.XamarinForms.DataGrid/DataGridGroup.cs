// Stand-in for the controls' library (which cannot be had): a group of the grid's items, shown as a
// header row that expands and collapses it, and an optional footer row.
using System.Collections.Generic;

namespace Telerik.XamarinForms.DataGrid
{
    public class DataGridGroup
    {
        public object Key { get; set; }

        public int Level { get; set; }

        public string Path { get; set; }

        public bool IsExpanded { get; set; }

        public List<object> Items { get; } = new List<object>();

        public DataGridStyle HeaderStyle { get; set; }

        /// <summary>
        /// The row under the group's items that shows its footer.
        /// </summary>
        public DataGridGroupFooter Footer => new DataGridGroupFooter { Group = this };
    }

    public class DataGridGroupFooter
    {
        public DataGridGroup Group { get; set; }
    }
}
