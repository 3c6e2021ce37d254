using System;
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.ChartControl.FinancialSeriesExample
{
    /// <summary>
    /// The stock's prices of the trading days the financial charts show.
    /// </summary>
    public class FinancialSeriesViewModel : ViewModelBase
    {
        public FinancialSeriesViewModel()
        {
            // Open, high, low and close of each trading day from the first Monday of May 2011.
            double[] prices =
            {
                347.9, 349.9, 343.8, 346.3, 346.5, 348.2, 341.1, 342.4, 342.1, 345.0, 339.1, 344.0, 342.9, 348.1, 341.6, 346.6,
                346.0, 350.0, 344.7, 347.5, 347.7, 349.7, 342.4, 343.0, 341.6, 343.8, 337.5, 340.5, 337.0, 341.1, 334.1, 333.3,
                333.5, 336.3, 330.5, 336.1, 336.4, 338.1, 333.2, 334.4, 334.5, 338.9, 332.6, 337.2, 337.7, 341.5, 335.3, 336.0,
                332.8, 336.4, 329.8, 331.7, 332.6, 335.0, 328.5, 333.8, 335.6, 338.6, 333.2, 337.4, 339.9, 345.0, 338.5, 344.9,
            };

            this.SeriesData = new ObservableCollection<OhlcData>();
            var day = new DateTime(2011, 5, 2);
            for (int i = 0; i + 3 < prices.Length; i += 4)
            {
                this.SeriesData.Add(new OhlcData { DateCategory = day, Open = prices[i], High = prices[i + 1], Low = prices[i + 2], Close = prices[i + 3] });
                day = day.AddDays(day.DayOfWeek == DayOfWeek.Friday ? 3 : 1);
            }
        }

        public ObservableCollection<OhlcData> SeriesData { get; }
    }
}
