/*
 * Holds the recipe tiles and the drawer's category names, and turns the chosen category into a
 * filter predicate for the recipe list. Setting SelectedCategory raises a change for
 * FilterCondition, so a view bound to it reads a fresh predicate and filters again; a null
 * category lets every recipe through.
 */
using System;
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.SideDrawerControl.RecipesExample
{
    /// <summary>
    /// The recipes and the drawer's categories; the category chosen in the drawer filters the
    /// recipes, and no category shows them all.
    /// </summary>
    public class RecipesViewModel : ViewModelBase
    {
        /// <summary>
        /// Null until the drawer picks a category; while it is null the filter keeps all seven
        /// recipes.
        /// </summary>
        private string selectedCategory;

        public RecipesViewModel()
        {
            // Each name must equal a Recipe.Category exactly, because the filter compares with ==,
            // which is case-sensitive for strings: picking "Salads" keeps Greek Salad and Caesar
            // Salad.
            this.Categories = new ObservableCollection<string> { "Breakfast", "Salads", "Main Dishes", "Desserts" };
            this.Recipes = new ObservableCollection<Recipe>
            {
                new Recipe { Image = "SideDrawer_Recipe_Pancakes.png", Title = "Buttermilk Pancakes", Author = "by Anna Lee", Category = "Breakfast" },
                new Recipe { Image = "SideDrawer_Recipe_Omelette.png", Title = "Herb Omelette", Author = "by Mark Diaz", Category = "Breakfast" },
                new Recipe { Image = "SideDrawer_Recipe_Greek.png", Title = "Greek Salad", Author = "by Helen Park", Category = "Salads" },
                new Recipe { Image = "SideDrawer_Recipe_Caesar.png", Title = "Caesar Salad", Author = "by Tom Reed", Category = "Salads" },
                new Recipe { Image = "SideDrawer_Recipe_Risotto.png", Title = "Mushroom Risotto", Author = "by Anna Lee", Category = "Main Dishes" },
                new Recipe { Image = "SideDrawer_Recipe_Salmon.png", Title = "Baked Salmon", Author = "by Helen Park", Category = "Main Dishes" },
                new Recipe { Image = "SideDrawer_Recipe_Brownies.png", Title = "Chocolate Brownies", Author = "by Mark Diaz", Category = "Desserts" }
            };
        }

        public ObservableCollection<Recipe> Recipes { get; }

        public ObservableCollection<string> Categories { get; }

        public string SelectedCategory
        {
            get { return this.selectedCategory; }
            set
            {
                if (this.UpdateValue(ref this.selectedCategory, value))
                {
                    // A new filter makes the list filter its recipes again.
                    this.OnPropertyChanged(nameof(this.FilterCondition));
                }
            }
        }

        /// <summary>
        /// Keeps the recipes of the selected category.
        /// </summary>
        public Func<object, bool> FilterCondition
        {
            get
            {
                // Copies the field so the returned predicate keeps the category read at this
                // moment; a later choice reaches the list through the new delegate that the change
                // notice makes it read.
                var category = this.selectedCategory;
                return item => category == null || ((Recipe)item).Category == category;
            }
        }
    }
}
