using System.Collections.ObjectModel;
using System.Linq;

namespace TORRIVEX.Examples.ChartControl.PieDonutSeriesExample
{
    /// <summary>
    /// The sales revenue of 2016 by month that the pie and donut show, one slice a month.
    /// </summary>
    public class PieDonutSeriesViewModel : ViewModelBase
    {
        private static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        public PieDonutSeriesViewModel()
        {
            this.SeriesData = GetData(32, 25, 18, 15, 10);
        }

        public ObservableCollection<CategoricalData> SeriesData { get; }

        private static ObservableCollection<CategoricalData> GetData(params double[] values)
        {
            return new ObservableCollection<CategoricalData>(values.Select((value, i) => new CategoricalData { Category = Months[i], Value = value }));
        }
    }
}
