namespace TORRIVEX.Examples.ChartControl.BarSeriesExample
{
    /// <summary>
    /// One month of a series: its category on the horizontal axis and its value.
    /// </summary>
    public class CategoricalData
    {
        public string Category { get; set; }

        public double Value { get; set; }

        public override string ToString() => $"{this.Category}: {this.Value.ToString()}";
    }
}
