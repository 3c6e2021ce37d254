/*
 * A plain record of one store's city, street, code and working hours, with no change notification.
 */
namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
    public class Store
    {
        public string City { get; set; }

        public string Street { get; set; }

        public string Code { get; set; }

        public string WorkHours { get; set; }
    }
}
