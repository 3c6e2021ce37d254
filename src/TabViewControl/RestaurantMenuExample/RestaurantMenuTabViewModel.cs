using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.TabViewControl.RestaurantMenuExample
{
    /// <summary>
    /// One tab of the menu: its name, its icon, whether it is selected and its dishes.
    /// </summary>
    public class RestaurantMenuTabViewModel : ViewModelBase
    {
        private bool isSelected;

        public string Name { get; set; }

        public string Icon { get; set; }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.UpdateValue(ref this.isSelected, value); }
        }

        public ObservableCollection<RestaurantMenuItem> Items { get; } = new ObservableCollection<RestaurantMenuItem>();
    }
}
