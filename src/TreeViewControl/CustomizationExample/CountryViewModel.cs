/*
 * The middle level of the destinations tree: a country's name, its icon image name and its city
 * nodes.
 */
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.TreeViewControl.CustomizationExample
{
    public class CountryViewModel : ViewModelBase
    {
        public string Name { get; set; }

        public string Icon { get; set; }

        public ObservableCollection<CityViewModel> Cities { get; } = new ObservableCollection<CityViewModel>();
    }
}
