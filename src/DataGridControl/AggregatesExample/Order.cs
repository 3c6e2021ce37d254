/*
 * One order row: its id, where it ships to, and its freight. Its properties raise no change
 * notifications.
 */
namespace TORRIVEX.Examples.DataGridControl.AggregatesExample
{
    public class Order
    {
        public int OrderID { get; set; }

        public string ShipCity { get; set; }

        public string ShipName { get; set; }

        public string ShipCountry { get; set; }

        public double Freight { get; set; }
    }
}
