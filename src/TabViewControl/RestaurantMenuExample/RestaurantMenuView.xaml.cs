/*
 * Code-behind for a XAML-defined content view that adds no behaviour of its own.
 */
namespace TORRIVEX.Examples.TabViewControl.RestaurantMenuExample
{
    using Telerik.XamarinForms.Primitives;

    using Xamarin.Forms;

    public partial class RestaurantMenuView : ContentView
    {
        public RestaurantMenuView()
        {
            // Builds the view from its paired XAML markup; without this call it renders empty.
            this.InitializeComponent();
        }
    }
}
