using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.TreeViewControl.CustomizationExample
{
    /// <summary>
    /// The travel agencies' destinations: continents, their countries and the countries' cities.
    /// </summary>
    public class Agencies
    {
        public ObservableCollection<ContinentViewModel> Continents { get; } = new ObservableCollection<ContinentViewModel>();
    }
}
