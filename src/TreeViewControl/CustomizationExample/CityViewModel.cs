/*
 * A leaf of the destinations tree, holding only a city name.
 */
namespace TORRIVEX.Examples.TreeViewControl.CustomizationExample
{
    public class CityViewModel : ViewModelBase
    {
        public string Name { get; set; }
    }
}
