using Xamarin.Forms;

namespace TORRIVEX.Examples.TabViewControl.RestaurantMenuExample
{
    /// <summary>
    /// The Explore tab: the dishes under an orange-underlined tab, each with a heart that saves it.
    /// </summary>
    public partial class RestaurantExploreTabView : ContentView
    {
        public RestaurantExploreTabView()
        {
            this.InitializeComponent();
        }
    }
}
