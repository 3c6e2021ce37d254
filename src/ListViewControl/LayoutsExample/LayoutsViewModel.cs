/*
 * Supplies two layout choices and seven recipes to a list view. The constructor builds
 * LayoutOptions before selecting its first entry, so the list starts in the Linear layout.
 * SelectedLayout stores later choices through UpdateValue.
 */
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.ListViewControl.LayoutsExample
{
    public class LayoutsViewModel : ViewModelBase
    {
        private LayoutOption selectedLayout;

        public LayoutsViewModel()
        {
            this.LayoutOptions = new ObservableCollection<LayoutOption>
            {
                new LayoutOption { Image = "ListView_Linear.png", Type = "Linear" },
                new LayoutOption { Image = "ListView_Grid.png", Type = "Grid" },
            };
            // This is assigned through the property rather than the field. Nothing can be bound
            // while the constructor runs, so the result is the same as setting the field.
            this.SelectedLayout = this.LayoutOptions[0];
            // Each recipe carries a Group name: Breakfast, Lunch or Dinner with two recipes each,
            // and Dessert with one.
            this.Items = new ObservableCollection<Recipe>
            {
                new Recipe { Image = "Recipe_Pancakes.jpg", Title = "Buttermilk Pancakes", Author = "Ann Baker", Group = "Breakfast" },
                new Recipe { Image = "Recipe_Omelette.jpg", Title = "Herb Omelette", Author = "Tom Miller", Group = "Breakfast" },
                new Recipe { Image = "Recipe_Soup.jpg", Title = "Tomato Soup", Author = "Ann Baker", Group = "Lunch" },
                new Recipe { Image = "Recipe_Salad.jpg", Title = "Greek Salad", Author = "Nina Costa", Group = "Lunch" },
                new Recipe { Image = "Recipe_Risotto.jpg", Title = "Mushroom Risotto", Author = "Luca Bruni", Group = "Dinner" },
                new Recipe { Image = "Recipe_Curry.jpg", Title = "Chickpea Curry", Author = "Priya Shah", Group = "Dinner" },
                new Recipe { Image = "Recipe_Tart.jpg", Title = "Lemon Tart", Author = "Nina Costa", Group = "Dessert" },
            };
        }

        public ObservableCollection<LayoutOption> LayoutOptions { get; }

        public LayoutOption SelectedLayout
        {
            get { return this.selectedLayout; }
            set { this.UpdateValue(ref this.selectedLayout, value); }
        }

        public ObservableCollection<Recipe> Items { get; }
    }
}
