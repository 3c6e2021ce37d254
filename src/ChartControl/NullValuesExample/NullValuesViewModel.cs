using System.Collections.ObjectModel;
using System.Linq;

namespace TORRIVEX.Examples.ChartControl.NullValuesExample
{
    /// <summary>
    /// The monthly sales revenue of 2016 with months that have no value: the charts break their lines and areas there.
    /// </summary>
    public class NullValuesViewModel : ViewModelBase
    {
        private static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        public NullValuesViewModel()
        {
            this.SeriesData = GetData(44, 51, null, 58, 62, null, null, 67, 71, 65, null, 79);
            this.SecondSeriesData = GetData(14, null, 18, 21, null, 19, 24, 22, null, 25, 20, 16);
        }

        public ObservableCollection<CategoricalData> SeriesData { get; }

        public ObservableCollection<CategoricalData> SecondSeriesData { get; }

        private static ObservableCollection<CategoricalData> GetData(params double?[] values)
        {
            return new ObservableCollection<CategoricalData>(values.Select((value, i) => new CategoricalData { Category = Months[i], Value = value }));
        }
    }
}
