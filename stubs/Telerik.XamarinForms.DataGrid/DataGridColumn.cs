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

        public static readonly BindableProperty HeaderTextProperty =
            BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(DataGridColumn));

        public static readonly BindableProperty WidthProperty =
            BindableProperty.Create(nameof(Width), typeof(double), typeof(DataGridColumn));

        public static readonly BindableProperty SizeModeProperty =
            BindableProperty.Create(nameof(SizeMode), typeof(DataGridColumnSizeMode), typeof(DataGridColumn));

        public static readonly BindableProperty CellContentTemplateProperty =
            BindableProperty.Create(nameof(CellContentTemplate), typeof(DataTemplate), typeof(DataGridColumn));

        public string HeaderText
        {
            get { return (string)this.GetValue(HeaderTextProperty); }
            set { this.SetValue(HeaderTextProperty, value); }
        }

        public DataGridColumnHeaderStyle HeaderStyle { get; set; }

        public DataGridColumnFooterStyle FooterStyle { get; set; }

        public bool IsVisible
        {
            get { return (bool)this.GetValue(IsVisibleProperty); }
            set { this.SetValue(IsVisibleProperty, value); }
        }

        public double Width
        {
            get { return (double)this.GetValue(WidthProperty); }
            set { this.SetValue(WidthProperty, value); }
        }

        public DataGridColumnSizeMode SizeMode
        {
            get { return (DataGridColumnSizeMode)this.GetValue(SizeModeProperty); }
            set { this.SetValue(SizeModeProperty, value); }
        }

        public DataTemplate CellContentTemplate
        {
            get { return (DataTemplate)this.GetValue(CellContentTemplateProperty); }
            set { this.SetValue(CellContentTemplateProperty, value); }
        }

        public DataTemplate HeaderContentTemplate { get; set; }

        public ObservableCollection<PropertyAggregateDescriptor> AggregateDescriptors { get; } = new ObservableCollection<PropertyAggregateDescriptor>();

        public abstract string CellText(object item);
    }
}
