// Stand-in for the controls' library (which cannot be had): a column of a data grid: its header and how its cells are drawn.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public abstract class DataGridColumn : BindableObject
    {
        public static readonly BindableProperty HeaderTextProperty =
            BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(DataGridColumn));

        public static readonly BindableProperty WidthProperty =
            BindableProperty.Create(nameof(Width), typeof(double), typeof(DataGridColumn));

        public static readonly BindableProperty SizeModeProperty =
            BindableProperty.Create(nameof(SizeMode), typeof(DataGridColumnSizeMode), typeof(DataGridColumn));

        public static readonly BindableProperty CellContentTemplateProperty =
            BindableProperty.Create(nameof(CellContentTemplate), typeof(DataTemplate), typeof(DataGridColumn));

        public static readonly BindableProperty HeaderStyleProperty =
            BindableProperty.Create(nameof(HeaderStyle), typeof(DataGridColumnHeaderStyle), typeof(DataGridColumn));

        public static readonly BindableProperty HeaderContentTemplateProperty =
            BindableProperty.Create(nameof(HeaderContentTemplate), typeof(DataTemplate), typeof(DataGridColumn));

        public string HeaderText
        {
            get { return (string)this.GetValue(HeaderTextProperty); }
            set { this.SetValue(HeaderTextProperty, value); }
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

        public DataGridColumnHeaderStyle HeaderStyle
        {
            get { return (DataGridColumnHeaderStyle)this.GetValue(HeaderStyleProperty); }
            set { this.SetValue(HeaderStyleProperty, value); }
        }

        public DataTemplate HeaderContentTemplate
        {
            get { return (DataTemplate)this.GetValue(HeaderContentTemplateProperty); }
            set { this.SetValue(HeaderContentTemplateProperty, value); }
        }
    }
}
