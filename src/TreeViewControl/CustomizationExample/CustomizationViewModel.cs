/*
 * Builds the three-level destinations tree once, in the constructor, and exposes it through
 * Agencies. Two static helpers create a node and then fill its get-only child collection from
 * their params arrays, so each continent and country is assembled in one nested call.
 */
namespace TORRIVEX.Examples.TreeViewControl.CustomizationExample
{
    public class CustomizationViewModel : ViewModelBase
    {
        public CustomizationViewModel()
        {
            this.Agencies = new Agencies();
            // Nodes appear in the order they are added: three continents with seven countries,
            // three of them under the first continent.
            this.Agencies.Continents.Add(Continent("Europe",
                Country("France", "France.png", "Paris", "Lyon", "Nice"),
                Country("Italy", "Italy.png", "Rome", "Milan", "Venice"),
                Country("Spain", "Spain.png", "Madrid", "Barcelona")));
            this.Agencies.Continents.Add(Continent("Asia",
                Country("Japan", "Japan.png", "Tokyo", "Kyoto"),
                Country("Thailand", "Thailand.png", "Bangkok", "Phuket")));
            this.Agencies.Continents.Add(Continent("North America",
                Country("Canada", "Canada.png", "Toronto", "Vancouver"),
                Country("USA", "USA.png", "New York", "San Francisco", "Chicago")));
        }

        public Agencies Agencies { get; }

        private static ContinentViewModel Continent(string name, params CountryViewModel[] countries)
        {
            var continent = new ContinentViewModel { Name = name };
            foreach (var country in countries)
            {
                continent.Countries.Add(country);
            }

            return continent;
        }

        /// <summary>
        /// Every name after the icon becomes a city, so the call for Spain adds two; passing no
        /// names leaves an empty city list.
        /// </summary>
        private static CountryViewModel Country(string name, string icon, params string[] cities)
        {
            var country = new CountryViewModel { Name = name, Icon = icon };
            foreach (var city in cities)
            {
                country.Cities.Add(new CityViewModel { Name = city });
            }

            return country;
        }
    }
}
