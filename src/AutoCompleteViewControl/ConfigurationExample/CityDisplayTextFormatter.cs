/*
 * Turns a chosen city into its shown text, using the property named at construction; the switch
 * compares against nameof values, so any other name, null included, falls back to Name.
 */
using Telerik.XamarinForms.Input.AutoComplete;

namespace TORRIVEX.Examples.AutoCompleteViewControl.ConfigurationExample
{
    /// <summary>
    /// Shows a chosen city by one of its properties: Name, Population or Country.
    /// </summary>
    public class CityDisplayTextFormatter : IDisplayTextFormatter
    {
        private readonly string propertyName;

        public CityDisplayTextFormatter(string propertyName)
        {
            this.propertyName = propertyName;
        }

        public string FormatText(object item)
        {
            // The item has to be a City; any other type throws InvalidCastException.
            var city = (City)item;
            switch (this.propertyName)
            {
                case nameof(City.Population):
                    // "N0" groups the digits and drops decimals in the current culture, e.g.
                    // 37400068 becomes "37,400,068" in English (US).
                    return city.Population.ToString("N0");
                case nameof(City.Country):
                    return city.Country;
                default:
                    return city.Name;
            }
        }
    }
}
