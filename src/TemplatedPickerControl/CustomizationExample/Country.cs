using System.Collections.Generic;

namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample
{
    public class City
    {
        public string Name { get; set; }
    }

    public class Country
    {
        public string Name { get; set; }

        public List<City> Cities { get; set; }
    }
}
