namespace TORRIVEX.Examples.ChartControl.NullValuesExample
{
    /// <summary>
    /// One month of a series: its category and its value, null where the month has none.
    /// </summary>
    public class CategoricalData
    {
        public string Category { get; set; }

        public double? Value { get; set; }

        public override string ToString() => $"{this.Category}: {this.Value?.ToString() ?? "(none)"}";
    }
}
