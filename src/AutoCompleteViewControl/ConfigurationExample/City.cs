/*
 * A plain city record with the name, population and country that the search shows.
 */
namespace TORRIVEX.Examples.AutoCompleteViewControl.ConfigurationExample
{
    public class City
    {
        public string Name { get; set; }

        public int Population { get; set; }

        public string Country { get; set; }
    }
}
