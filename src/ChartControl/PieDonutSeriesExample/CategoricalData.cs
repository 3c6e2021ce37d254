namespace TORRIVEX.Examples.ChartControl.PieDonutSeriesExample
{
    /// <summary>
    /// One slice of the pie: its category, the legend's title, and its value.
    /// </summary>
    public class CategoricalData
    {
        public string Category { get; set; }

        public double Value { get; set; }

        public override string ToString() => $"{this.Category}: {this.Value.ToString()}";
    }
}
