namespace TORRIVEX.Examples.GaugeControl.ActivityDashboardExample
{
    /// <summary>
    /// One day of an activity: the day and how much of the day's goal was reached (0 to 1).
    /// </summary>
    public class ActivityData
    {
        public string Day { get; set; }

        public double ActivityIndex { get; set; }

        public override string ToString() => $"{this.Day}: {this.ActivityIndex}";
    }
}
