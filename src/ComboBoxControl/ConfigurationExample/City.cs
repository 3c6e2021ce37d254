/*
 * A city the combo box lists, with its name and country.
 */
namespace TORRIVEX.Examples.ComboBoxControl.ConfigurationExample
{
    public class City
    {
        public string Name { get; set; }

        public string Country { get; set; }
    }
}
