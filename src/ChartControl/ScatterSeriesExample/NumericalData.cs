namespace TORRIVEX.Examples.ChartControl.ScatterSeriesExample
{
    /// <summary>
    /// One point of a scatter series: Value on the horizontal axis, ValueY on the vertical one.
    /// </summary>
    public class NumericalData
    {
        public double Value { get; set; }

        public double ValueY { get; set; }

        public override string ToString() => $"({this.Value}, {this.ValueY})";
    }
}
