/*
 * Builds the menu's three tabs and keeps the Saved tab in step with the dishes' IsSaved flags by
 * listening to each dish's PropertyChanged.
 */
using System.ComponentModel;

namespace TORRIVEX.Examples.TabViewControl.RestaurantMenuExample
{
    /// <summary>
    /// The menu's three tabs: the dishes to explore, the saved ones and the shopping list. Saving
    /// a dish (its heart) puts it in Saved; unsaving takes it out.
    /// </summary>
    public class RestaurantMenuViewModel : ViewModelBase
    {
        public RestaurantMenuViewModel()
        {
            this.Explore = new RestaurantMenuTabViewModel { Name = "Explore", Icon = "TabView_Restaurant_Explore.png" };
            this.Saved = new RestaurantMenuTabViewModel { Name = "Saved", Icon = "TabView_Restaurant_Saved.png" };
            this.ShoppingList = new RestaurantMenuTabViewModel { Name = "Shopping list", Icon = "TabView_Restaurant_ShoppingList.png" };

            foreach (var name in new[] { "Pancakes", "Caesar salad", "Pasta carbonara", "Beef burger", "Fruit salad", "Cheesecake" })
            {
                // The picture name drops spaces: "Caesar salad" becomes
                // TabView_Restaurant_Caesarsalad.png.
                var item = new RestaurantMenuItem { Name = name, Image = "TabView_Restaurant_" + name.Replace(" ", "") + ".png" };
                // Subscribing to every dish is what lets saving and unsaving move it in and out of
                // Saved.
                item.PropertyChanged += this.OnItemPropertyChanged;
                this.Explore.Items.Add(item);
            }

            // The shopping list holds the same dish objects as Explore (Pancakes and Fruit salad),
            // so saving one there changes it in both tabs.
            this.ShoppingList.Items.Add(this.Explore.Items[0]);
            this.ShoppingList.Items.Add(this.Explore.Items[4]);
        }

        public RestaurantMenuTabViewModel Explore { get; }

        public RestaurantMenuTabViewModel Saved { get; }

        public RestaurantMenuTabViewModel ShoppingList { get; }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = (RestaurantMenuItem)sender;
            if (e.PropertyName != nameof(RestaurantMenuItem.IsSaved))
            {
                return;
            }

            // Saved lists dishes in the order they were saved; Remove takes out the first matching
            // entry.
            if (item.IsSaved)
            {
                this.Saved.Items.Add(item);
            }
            else
            {
                this.Saved.Items.Remove(item);
            }
        }
    }
}
