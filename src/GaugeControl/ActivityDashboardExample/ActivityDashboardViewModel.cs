/*
 * Builds three fixed weeks of daily values, one per activity, and the single summary figure each
 * ring shows. The constructor fills each collection through GetData and then averages it, so the
 * indexes are computed once and do not follow later edits to the collections.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace TORRIVEX.Examples.GaugeControl.ActivityDashboardExample
{
    /// <summary>
    /// The week's activity, Jan 12 - Jan 18: each activity's daily measurements, and its index,
    /// the week's average, that the rings show.
    /// </summary>
    public class ActivityDashboardViewModel : ViewModelBase
    {
        private static readonly string[] Days = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };

        public ActivityDashboardViewModel()
        {
            this.MoveData = GetData(0.8, 0.65, 0.9, 0.7, 0.85, 0.95, 0.6);
            this.ExerciseData = GetData(0.5, 0.7, 0.4, 0.6, 0.55, 0.9, 0.3);
            this.StandData = GetData(0.9, 0.75, 0.8, 0.85, 0.6, 0.5, 0.45);
            // This is the average of the seven move values, rounded to two places: 5.45 / 7 =
            // 0.7786, shown as 0.78. The same steps give 0.56 for exercise and 0.69 for stand.
            this.MoveIndex = Math.Round(this.MoveData.Average(d => d.ActivityIndex), 2);
            this.ExerciseIndex = Math.Round(this.ExerciseData.Average(d => d.ActivityIndex), 2);
            this.StandIndex = Math.Round(this.StandData.Average(d => d.ActivityIndex), 2);
        }

        public double MoveIndex { get; }

        public double ExerciseIndex { get; }

        public double StandIndex { get; }

        public ObservableCollection<ActivityData> MoveData { get; }

        public ObservableCollection<ActivityData> ExerciseData { get; }

        public ObservableCollection<ActivityData> StandData { get; }

        private static ObservableCollection<ActivityData> GetData(params double[] values)
        {
            // The i-th value is paired with Days[i], so more than seven values would throw
            // IndexOutOfRangeException.
            return new ObservableCollection<ActivityData>(values.Select((value, i) => new ActivityData { Day = Days[i], ActivityIndex = value }));
        }
    }
}
