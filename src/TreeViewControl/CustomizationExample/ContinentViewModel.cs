/*
 * The top level of the destinations tree: a continent's name and the country nodes listed beneath
 * it.
 */
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.TreeViewControl.CustomizationExample
{
    public class ContinentViewModel : ViewModelBase
    {
        public string Name { get; set; }

        public ObservableCollection<CountryViewModel> Countries { get; } = new ObservableCollection<CountryViewModel>();
    }
}
