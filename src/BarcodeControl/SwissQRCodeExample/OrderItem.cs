namespace TORRIVEX.Examples.BarcodeControl.SwissQRCodeExample
{
    /// <summary>
    /// One line of the invoice: its number, what was ordered, in what unit and how many, the
    /// price of one and the line's total.
    /// </summary>
    public class OrderItem
    {
        public int No { get; set; }

        public string Name { get; set; }

        public string QuantityType { get; set; }

        public int Quantity { get; set; }

        public decimal Price { get; set; }

        public decimal Total => this.Quantity * this.Price;
    }
}
