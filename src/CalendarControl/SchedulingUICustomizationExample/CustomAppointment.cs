using System;
using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    /// <summary>
    /// An appointment with a location, an alert (how long before it starts) and a priority, which
    /// the customised scheduling dialog edits.
    /// </summary>
    public class CustomAppointment : Appointment
    {
        private Location location;
        private TimeSpan alert;
        private Priority priority = Priority.Normal;

        public Location Location
        {
            get { return this.location; }
            set { this.location = value; this.OnPropertyChanged(); }
        }

        public TimeSpan Alert
        {
            get { return this.alert; }
            set { this.alert = value; this.OnPropertyChanged(); }
        }

        public Priority Priority
        {
            get { return this.priority; }
            set { this.priority = value; this.OnPropertyChanged(); }
        }
    }
}
