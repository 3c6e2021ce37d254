using Xamarin.Forms;

namespace TORRIVEX.Examples.DataGridControl.CRUDOperationsExample
{
    /// <summary>
    /// The form that adds an order or edits the selected one.
    /// </summary>
    public partial class ItemView : ContentPage
    {
        public ItemView()
        {
            this.InitializeComponent();
        }
    }
}
