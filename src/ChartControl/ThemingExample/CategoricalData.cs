namespace TORRIVEX.Examples.ChartControl.ThemingExample
{
    /// <summary>
    /// One year of a series: its category and its value.
    /// </summary>
    public class CategoricalData
    {
        public string Category { get; set; }

        public double Value { get; set; }

        public override string ToString() => $"{this.Category}: {this.Value.ToString()}";
    }
}
