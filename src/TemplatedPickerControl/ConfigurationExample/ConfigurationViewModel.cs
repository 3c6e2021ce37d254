/*
 * Backs a pair of country-and-city pickers for a From location and a Destination. Each picker
 * highlights a country and a city as the user moves it, and only its accept command turns the
 * highlight into the From or Destination text. Changing a highlighted country resets its city to
 * that country's first city.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using TORRIVEX.Examples.Common;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TemplatedPickerControl.ConfigurationExample
{
    public class ConfigurationViewModel : PickerConfigurationViewModel
    {
        private Country highlightedFromCountry;
        private City highlightedFromCity;
        private Country highlightedDestinationCountry;
        private City highlightedDestinationCity;
        private string from;
        private string destination;

        public ConfigurationViewModel()
        {
            // Each country's city list is built once here, so the city picked with a country is
            // one of the objects in that country's list.
            this.Countries = new[]
            {
                new Country { Name = "Bulgaria", Cities = new[] { "Sofia", "Plovdiv", "Varna" }.Select(n => new City { Name = n }).ToList() },
                new Country { Name = "Germany", Cities = new[] { "Berlin", "Munich", "Hamburg" }.Select(n => new City { Name = n }).ToList() },
                new Country { Name = "Japan", Cities = new[] { "Tokyo", "Osaka", "Kyoto" }.Select(n => new City { Name = n }).ToList() },
                new Country { Name = "Nepal", Cities = new[] { "Kathmandu", "Pokhara" }.Select(n => new City { Name = n }).ToList() }
            }.ToList();
            // Starting highlights: From is on the first country with its first city, Destination
            // on the last with its first city. Both texts stay null until a command runs.
            this.HighlightedFromCountry = this.Countries[0];
            this.HighlightedDestinationCountry = this.Countries[3];
            // The command reads the highlights when it runs, not when it is built.
            this.AcceptFromCommand = new Command(() => this.From = Describe(this.HighlightedFromCountry, this.HighlightedFromCity));
            this.AcceptDestinationCommand = new Command(() => this.Destination = Describe(this.HighlightedDestinationCountry, this.HighlightedDestinationCity));
        }

        public List<Country> Countries { get; }

        /// <summary>
        /// The country the From spinners are turned to; its first city is highlighted with it.
        /// </summary>
        public Country HighlightedFromCountry
        {
            get { return this.highlightedFromCountry; }
            set
            {
                if (this.UpdateValue(ref this.highlightedFromCountry, value))
                {
                    // A country with no cities, or a null country, leaves the city null.
                    this.HighlightedFromCity = value?.Cities.FirstOrDefault();
                }
            }
        }

        public City HighlightedFromCity
        {
            get { return this.highlightedFromCity; }
            set { this.UpdateValue(ref this.highlightedFromCity, value); }
        }

        /// <summary>
        /// Works like HighlightedFromCountry, for the Destination picker.
        /// </summary>
        public Country HighlightedDestinationCountry
        {
            get { return this.highlightedDestinationCountry; }
            set
            {
                if (this.UpdateValue(ref this.highlightedDestinationCountry, value))
                {
                    this.HighlightedDestinationCity = value?.Cities.FirstOrDefault();
                }
            }
        }

        public City HighlightedDestinationCity
        {
            get { return this.highlightedDestinationCity; }
            set { this.UpdateValue(ref this.highlightedDestinationCity, value); }
        }

        /// <summary>
        /// Set only by AcceptFromCommand in this class.
        /// </summary>
        public string From
        {
            get { return this.from; }
            set { this.UpdateValue(ref this.from, value); }
        }

        public string Destination
        {
            get { return this.destination; }
            set { this.UpdateValue(ref this.destination, value); }
        }

        /// <summary>
        /// Takes the highlighted country and city as the From location.
        /// </summary>
        public ICommand AcceptFromCommand { get; }

        /// <summary>
        /// Takes the highlighted country and city as the Destination.
        /// </summary>
        public ICommand AcceptDestinationCommand { get; }

        /// <summary>
        /// With Bulgaria and Sofia highlighted this gives "Sofia, Bulgaria"; if either is null the
        /// result is null, which clears the accepted text.
        /// </summary>
        private static string Describe(Country country, City city)
        {
            return country == null || city == null ? null : city.Name + ", " + country.Name;
        }
    }
}
