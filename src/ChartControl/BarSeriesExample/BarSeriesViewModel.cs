using System.Collections.ObjectModel;
using System.Linq;

namespace TORRIVEX.Examples.ChartControl.BarSeriesExample
{
    /// <summary>
    /// The monthly sales revenue of 2016 that the bar charts show: one series, and a second one to cluster or stack with it.
    /// </summary>
    public class BarSeriesViewModel : ViewModelBase
    {
        private static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        public BarSeriesViewModel()
        {
            this.SeriesData = GetData(45, 52, 38, 61, 57, 66, 49, 70, 63, 55, 68, 74);
            this.SecondSeriesData = GetData(20, 18, 25, 22, 28, 24, 30, 19, 26, 31, 23, 21);
        }

        public ObservableCollection<CategoricalData> SeriesData { get; }

        public ObservableCollection<CategoricalData> SecondSeriesData { get; }

        private static ObservableCollection<CategoricalData> GetData(params double[] values)
        {
            return new ObservableCollection<CategoricalData>(values.Select((value, i) => new CategoricalData { Category = Months[i], Value = value }));
        }
    }
}
