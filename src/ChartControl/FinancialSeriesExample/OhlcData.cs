using System;

namespace TORRIVEX.Examples.ChartControl.FinancialSeriesExample
{
    /// <summary>
    /// One trading day of the stock: its date and its open, high, low and close prices.
    /// </summary>
    public class OhlcData
    {
        public DateTime DateCategory { get; set; }

        public double Open { get; set; }

        public double High { get; set; }

        public double Low { get; set; }

        public double Close { get; set; }

        public override string ToString() => $"{this.DateCategory:dd/MM}: open {this.Open}, high {this.High}, low {this.Low}, close {this.Close}";
    }
}
