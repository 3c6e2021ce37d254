/*
 * Builds two scatter series from flat lists of numbers, which GetData reads as x, y pairs.
 */
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.ChartControl.ScatterSeriesExample
{
    /// <summary>
    /// The points that the scatter charts show: one series, and a second one beside it.
    /// </summary>
    public class ScatterSeriesViewModel : ViewModelBase
    {
        public ScatterSeriesViewModel()
        {
            // Sixteen numbers per call give eight points per series.
            this.SeriesData = GetData(5, 12, 18, 25, 27, 33, 41, 46, 54, 52, 63, 60, 72, 71, 85, 80);
            this.SecondSeriesData = GetData(8, 30, 20, 42, 35, 38, 50, 55, 61, 49, 74, 66, 88, 70, 95, 91);
        }

        public ObservableCollection<NumericalData> SeriesData { get; }

        public ObservableCollection<NumericalData> SecondSeriesData { get; }

        private static ObservableCollection<NumericalData> GetData(params double[] xy)
        {
            var data = new ObservableCollection<NumericalData>();
            // Takes the numbers two at a time, giving (5, 12), (18, 25) and so on. The i + 1 bound
            // drops a trailing unpaired number, so an odd count loses its last value.
            for (int i = 0; i + 1 < xy.Length; i += 2)
            {
                data.Add(new NumericalData { Value = xy[i], ValueY = xy[i + 1] });
            }

            return data;
        }
    }
}
