/*
 * Creates the day's sample appointments once, at fixed hours from the creation day, in a
 * collection the calendar can add to and edit.
 */
using System;
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.CalendarControl.DayViewExample
{
    /// <summary>
    /// Today's appointments; the calendar's scheduling UI adds to and edits this collection.
    /// </summary>
    public class DayViewViewModel : ViewModelBase
    {
        public DayViewViewModel()
        {
            var today = DateTime.Today;
            // Fractional hours give minutes: 9.25 is 9:15 and 15.5 is 15:30. The all-day offsite
            // spans the next day, from midnight to the following midnight.
            this.Appointments = new ObservableCollection<Appointment>
            {
                new Appointment { Title = "Daily Stand-up", StartDate = today.AddHours(9), EndDate = today.AddHours(9.25) },
                new Appointment { Title = "Design Review", StartDate = today.AddHours(11), EndDate = today.AddHours(12) },
                new Appointment { Title = "Lunch with Anna", StartDate = today.AddHours(13), EndDate = today.AddHours(14) },
                new Appointment { Title = "Release Planning", StartDate = today.AddHours(15.5), EndDate = today.AddHours(17) },
                new Appointment { Title = "Team Offsite", StartDate = today.AddDays(1), EndDate = today.AddDays(2), IsAllDay = true }
            };
        }

        public ObservableCollection<Appointment> Appointments { get; }
    }
}
