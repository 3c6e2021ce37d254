/*
 * Three series of three values each, one value per year label.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace TORRIVEX.Examples.ChartControl.ThemingExample
{
    /// <summary>
    /// The expected sales of hybrid, electric and petrol cars that the themed charts show.
    /// </summary>
    public class ThemingViewModel : ViewModelBase
    {
        private static readonly string[] Years = { "2024", "2025", "2026" };

        public ThemingViewModel()
        {
            this.SeriesData = GetData(35, 42, 51);
            this.SecondSeriesData = GetData(22, 38, 60);
            this.ThirdSeriesData = GetData(70, 58, 41);
        }

        public ObservableCollection<CategoricalData> SeriesData { get; }

        public ObservableCollection<CategoricalData> SecondSeriesData { get; }

        public ObservableCollection<CategoricalData> ThirdSeriesData { get; }

        /// <summary>
        /// Pairs each value with the year at the same index, so GetData(35, 42, 51) yields 2024:
        /// 35, 2025: 42 and 2026: 51. More than three values would index past Years and throw here,
        /// because the constructor enumerates the query at once.
        /// </summary>
        private static ObservableCollection<CategoricalData> GetData(params double[] values)
        {
            return new ObservableCollection<CategoricalData>(values.Select((value, i) => new CategoricalData { Category = Years[i], Value = value }));
        }
    }
}
