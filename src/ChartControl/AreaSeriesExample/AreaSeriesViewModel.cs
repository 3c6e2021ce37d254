using System.Collections.ObjectModel;
using System.Linq;

namespace TORRIVEX.Examples.ChartControl.AreaSeriesExample
{
    /// <summary>
    /// The monthly sales revenue of 2016 that the area charts show: one series, and a second one to stack on it.
    /// </summary>
    public class AreaSeriesViewModel : ViewModelBase
    {
        private static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        public AreaSeriesViewModel()
        {
            this.SeriesData = GetData(42, 47, 55, 51, 60, 63, 58, 66, 70, 64, 72, 78);
            this.SecondSeriesData = GetData(12, 15, 14, 18, 21, 19, 23, 22, 26, 24, 20, 17);
        }

        public ObservableCollection<CategoricalData> SeriesData { get; }

        public ObservableCollection<CategoricalData> SecondSeriesData { get; }

        private static ObservableCollection<CategoricalData> GetData(params double[] values)
        {
            return new ObservableCollection<CategoricalData>(values.Select((value, i) => new CategoricalData { Category = Months[i], Value = value }));
        }
    }
}
