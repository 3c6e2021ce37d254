using System;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingExample
{
    /// <summary>
    /// An item of the schedule: its title and times, and its group's colour.
    /// </summary>
    public class ScheduleViewAppointment
    {
        public string Title { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public string StartTimeString => this.StartTime.ToString("HH:mm");

        public string EndTimeString => this.EndTime.ToString("HH:mm");

        public Color ItemBackgroundColor { get; set; }
    }
}
