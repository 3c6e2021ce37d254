// Stand-in for the controls' library (which cannot be had): the look of a data grid column's header.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public class DataGridColumnHeaderStyle : BindableObject
    {
        public static readonly BindableProperty IsOptionsButtonVisibleProperty =
            BindableProperty.Create(nameof(IsOptionsButtonVisible), typeof(bool), typeof(DataGridColumnHeaderStyle), true);

        public bool IsOptionsButtonVisible
        {
            get { return (bool)this.GetValue(IsOptionsButtonVisibleProperty); }
            set { this.SetValue(IsOptionsButtonVisibleProperty, value); }
        }
    }
}
