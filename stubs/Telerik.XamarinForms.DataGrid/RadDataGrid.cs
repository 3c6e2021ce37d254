// Stand-in for the controls' library (which cannot be had): a grid that holds its items, columns,
// group descriptors and selection. It draws nothing: the rows it would show (column headers,
// group headers that expand and collapse, the items' cells, group and column footers with their
// aggregates, and the load-more row) are given to the phone's stand-in as ShownItems.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Telerik.XamarinForms.Common.Data;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public class RadDataGrid : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(RadDataGrid));

        public static readonly BindableProperty SelectedItemsProperty =
            BindableProperty.Create(nameof(SelectedItems), typeof(ObservableCollection<object>), typeof(RadDataGrid), defaultValueCreator: b => new ObservableCollection<object>());

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadDataGrid), null, BindingMode.TwoWay);

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(DataGridSelectionMode), typeof(RadDataGrid), DataGridSelectionMode.Single);

        public static readonly BindableProperty AlternateRowBackgroundStyleProperty =
            BindableProperty.Create(nameof(AlternateRowBackgroundStyle), typeof(DataGridBorderStyle), typeof(RadDataGrid));

        public static readonly BindableProperty RowBackgroundStyleProperty =
            BindableProperty.Create(nameof(RowBackgroundStyle), typeof(DataGridBorderStyle), typeof(RadDataGrid));

        public static readonly BindableProperty GridLinesColorProperty =
            BindableProperty.Create(nameof(GridLinesColor), typeof(Color), typeof(RadDataGrid), Color.Default);

        private readonly HashSet<string> collapsed = new HashSet<string>();
        private readonly object columnHeaders = new object();
        private readonly object columnFooters = new object();

        public RadDataGrid()
        {
            this.ShownItemTemplate = new DataTemplate(() => new RowText(this));
        }

        public object ItemsSource
        {
            get { return this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public ObservableCollection<object> SelectedItems
        {
            get { return (ObservableCollection<object>)this.GetValue(SelectedItemsProperty); }
            set { this.SetValue(SelectedItemsProperty, value); }
        }

        public object SelectedItem
        {
            get { return this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        public DataGridSelectionMode SelectionMode
        {
            get { return (DataGridSelectionMode)this.GetValue(SelectionModeProperty); }
            set { this.SetValue(SelectionModeProperty, value); }
        }

        public DataGridBorderStyle AlternateRowBackgroundStyle
        {
            get { return (DataGridBorderStyle)this.GetValue(AlternateRowBackgroundStyleProperty); }
            set { this.SetValue(AlternateRowBackgroundStyleProperty, value); }
        }

        public DataGridBorderStyle RowBackgroundStyle
        {
            get { return (DataGridBorderStyle)this.GetValue(RowBackgroundStyleProperty); }
            set { this.SetValue(RowBackgroundStyleProperty, value); }
        }

        public Color GridLinesColor
        {
            get { return (Color)this.GetValue(GridLinesColorProperty); }
            set { this.SetValue(GridLinesColorProperty, value); }
        }

        /// <summary>
        /// Nothing in this stub reads this flag, so no columns are made from the items' properties.
        /// With Columns empty, each row shows its item's ToString text, whereas Telerik's grid,
        /// when the flag is true, makes a column for each public property of the items.
        /// </summary>
        public bool AutoGenerateColumns { get; set; } = true;

        public DataGridSelectionUnit SelectionUnit { get; set; }

        public bool ShowGroupHeaderAggregates { get; set; }

        public bool ShowGroupFooters { get; set; }

        public bool ShowColumnFooters { get; set; }

        public GridLinesVisibility GridLinesVisibility { get; set; }

        public DataGridGroupFooterStyle GroupFooterStyle { get; set; }

        public DataGridGroupHeaderStyle GroupHeaderStyle { get; set; }

        public DataGridStyleSelector GroupHeaderStyleSelector { get; set; }

        public DataGridBorderStyle SelectionStyle { get; set; }

        public DataOperationIndicationMode DataOperationIndicationMode { get; set; }

        public double RowHeight { get; set; }

        public LoadOnDemandMode LoadOnDemandMode { get; set; }

        public DataGridUserGroupMode UserGroupMode { get; set; }

        public DataGridLoadOnDemandRowStyle LoadOnDemandRowStyle { get; set; }

        public ObservableCollection<GroupDescriptorBase> GroupDescriptors { get; } = new ObservableCollection<GroupDescriptorBase>();

        public ObservableCollection<DataGridColumn> Columns { get; } = new ObservableCollection<DataGridColumn>();

        /// <summary>
        /// The rows the grid shows, top to bottom.
        /// </summary>
        public IEnumerable ShownItems
        {
            get
            {
                var rows = new List<object> { this.columnHeaders };
                this.AddRows(rows, this.Items(), 0, "");
                if (this.ShowColumnFooters)
                {
                    rows.Add(this.columnFooters);
                }

                // Only Manual mode gets a row that loads more when tapped. In Automatic mode this
                // stub never calls LoadMore, whereas Telerik's grid then loads more items by
                // itself as the user scrolls near the end of the rows.
                if (this.LoadOnDemandMode == LoadOnDemandMode.Manual && this.ItemsSource is ILoadOnDemandCollection)
                {
                    rows.Add(this.ItemsSource);
                }

                return rows;
            }
        }

        public DataTemplate ShownItemTemplate { get; }

        /// <summary>
        /// What a tap on a row does: a group header expands or collapses its group, the load-more row
        /// asks for more items, an item's row is selected (or, selecting many, toggled).
        /// </summary>
        public void TapItem(object item)
        {
            if (item is DataGridGroup group)
            {
                if (!this.collapsed.Remove(group.Path))
                {
                    this.collapsed.Add(group.Path);
                }

                return;
            }

            if (item is ILoadOnDemandCollection collection)
            {
                collection.LoadMore();
                return;
            }

            // Taps on the column header row, the column footer row and group footers do nothing in
            // this stub, whereas Telerik's grid sorts by a column when that column's header is
            // tapped.
            if (item == this.columnHeaders || item == this.columnFooters || item is DataGridGroupFooter)
            {
                return;
            }

            // The tapped row's whole item is selected whatever SelectionUnit holds, whereas
            // Telerik's grid with SelectionUnit set to Cell selects single cells.
            if (this.SelectionMode == DataGridSelectionMode.Multiple)
            {
                if (!this.SelectedItems.Remove(item))
                {
                    this.SelectedItems.Add(item);
                }
            }
            else if (this.SelectionMode == DataGridSelectionMode.Single)
            {
                this.SelectedItem = item;
            }
        }

        private List<object> Items()
        {
            var source = this.ItemsSource is DataTable table ? table.DefaultView : this.ItemsSource as IEnumerable;
            return source == null || source is string ? new List<object>() : source.Cast<object>().ToList();
        }

        private void AddRows(List<object> rows, List<object> items, int level, string path)
        {
            if (level >= this.GroupDescriptors.Count)
            {
                rows.AddRange(items);
                return;
            }

            var descriptor = this.GroupDescriptors[level];
            var ordered = items.GroupBy(i => descriptor.GetKey(i)).Select(g => new DataGridGroup
            {
                Key = g.Key,
                Level = level,
                Path = path + "/" + g.Key,
            }).ToList();
            foreach (var item in items)
            {
                ordered.First(g => Equals(g.Key, descriptor.GetKey(item))).Items.Add(item);
            }

            ordered = (descriptor.SortOrder == SortOrder.Descending ? ordered.OrderByDescending(g => g.Key) : ordered.OrderBy(g => g.Key)).ToList();
            foreach (var group in ordered)
            {
                group.IsExpanded = !this.collapsed.Contains(group.Path);
                group.HeaderStyle = this.GroupHeaderStyleSelector?.SelectStyle(group, this) ?? this.GroupHeaderStyle;
                rows.Add(group);
                if (group.IsExpanded)
                {
                    this.AddRows(rows, group.Items, level + 1, group.Path);
                    if (this.ShowGroupFooters)
                    {
                        rows.Add(group.Footer);
                    }
                }
            }
        }

        private string Aggregates(IEnumerable<object> items)
        {
            return string.Join("  ", this.Columns.SelectMany(c => c.AggregateDescriptors).Select(a => a.Show(items)));
        }

        private string Text(object row)
        {
            var columns = this.Columns.Where(c => c.IsVisible).ToList();
            switch (row)
            {
                case null:
                    return "";
                case DataGridGroup group:
                    var header = (group.IsExpanded ? "\u25BE " : "\u25B8 ") + group.Key;
                    return this.ShowGroupHeaderAggregates ? header + "  " + this.Aggregates(group.Items) : header;
                case DataGridGroupFooter footer:
                    return this.Aggregates(footer.Group.Items);
                case ILoadOnDemandCollection collection:
                    return collection.IsLoading ? "Loading..." : "Load more";
            }

            if (row == this.columnHeaders)
            {
                return string.Join(" | ", columns.Select(c => c.HeaderText ?? (c as DataGridTypedColumn)?.PropertyName));
            }

            if (row == this.columnFooters)
            {
                return this.Aggregates(this.Items());
            }

            return columns.Count == 0 ? row.ToString() : string.Join(" | ", columns.Select(c => c.CellText(row)));
        }

        /// <summary>
        /// A row as the phone shows it: one line of text, kept up to date with its item.
        /// </summary>
        private class RowText : Label
        {
            private readonly RadDataGrid grid;
            private INotifyPropertyChanged watched;

            public RowText(RadDataGrid grid)
            {
                this.grid = grid;
            }

            protected override void OnBindingContextChanged()
            {
                base.OnBindingContextChanged();
                if (this.watched != null)
                {
                    this.watched.PropertyChanged -= this.OnItemChanged;
                }

                this.watched = this.BindingContext as INotifyPropertyChanged;
                if (this.watched != null)
                {
                    this.watched.PropertyChanged += this.OnItemChanged;
                }

                this.Text = this.grid.Text(this.BindingContext);
            }

            private void OnItemChanged(object sender, PropertyChangedEventArgs e)
            {
                this.Text = this.grid.Text(this.BindingContext);
            }
        }
    }
}
