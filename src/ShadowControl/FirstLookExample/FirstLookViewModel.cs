using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.ShadowControl.FirstLookExample
{
    /// <summary>
    /// The desserts shown as shadowed cards.
    /// </summary>
    public class FirstLookViewModel : ViewModelBase
    {
        public FirstLookViewModel()
        {
            // The list is filled once here, and nothing in this class adds or removes items.
            this.Desserts = new ObservableCollection<Dessert>
            {
                new Dessert { Title = "Cheesecake", ImageName = "Shadow_Cheesecake.png", Description = "A creamy cheese filling on a crumbly biscuit base, topped with fresh berries." },
                new Dessert { Title = "Tiramisu", ImageName = "Shadow_Tiramisu.png", Description = "Layers of coffee-soaked sponge fingers and whipped mascarpone, dusted with cocoa." },
                new Dessert { Title = "Panna Cotta", ImageName = "Shadow_PannaCotta.png", Description = "A silky set cream flavoured with vanilla, served with a raspberry sauce." },
                new Dessert { Title = "Apple Pie", ImageName = "Shadow_ApplePie.png", Description = "Spiced apples baked in a golden, flaky crust, best served warm." }
            };
        }

        /// <summary>
        /// The property is get-only, so bindings always see this one collection.
        /// </summary>
        public ObservableCollection<Dessert> Desserts { get; }
    }
}
