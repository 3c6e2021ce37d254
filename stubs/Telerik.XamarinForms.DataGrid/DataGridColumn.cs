// Stand-in for the controls' library (which cannot be had): a column of the grid: its header, its
// footer's aggregates, and the text it shows for an item.
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Common.Data;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public abstract class DataGridColumn : BindableObject
    {
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(DataGridColumn), true);

        public string HeaderText { get; set; }

        public DataGridColumnHeaderStyle HeaderStyle { get; set; }

        public DataGridColumnFooterStyle FooterStyle { get; set; }

        public bool IsVisible
        {
            get { return (bool)this.GetValue(IsVisibleProperty); }
            set { this.SetValue(IsVisibleProperty, value); }
        }

        public ObservableCollection<PropertyAggregateDescriptor> AggregateDescriptors { get; } = new ObservableCollection<PropertyAggregateDescriptor>();

        public abstract string CellText(object item);
    }
}
