using System;

namespace TORRIVEX.Examples.CalendarControl.SchedulingExample
{
    /// <summary>
    /// The date whose schedule is shown.
    /// </summary>
    public class SchedulingViewModel : ViewModelBase
    {
        private DateTime date = DateTime.Today;

        public DateTime Date
        {
            get { return this.date; }
            set { this.UpdateValue(ref this.date, value); }
        }
    }
}
