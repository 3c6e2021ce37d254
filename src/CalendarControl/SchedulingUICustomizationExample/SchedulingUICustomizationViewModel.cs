/*
 * Seeds the calendar with two appointments on today's date. Their locations are taken from
 * SourceProvider.Shared, so they are the very objects that provider lists: locations[0] is
 * Conference Room 1 and locations[2] is Main Hall.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    /// <summary>
    /// Today's appointments, which the calendar's customised dialogs add to and edit.
    /// </summary>
    public class SchedulingUICustomizationViewModel : ViewModelBase
    {
        public SchedulingUICustomizationViewModel()
        {
            var today = DateTime.Today;
            var locations = SourceProvider.Shared.Locations;
            // Hours are added to midnight today, so AddHours(15.5) gives 15:30. The second
            // appointment sets no Alert and keeps TimeSpan.Zero, while its Priority replaces the
            // default Normal.
            this.Appointments = new ObservableCollection<CustomAppointment>
            {
                new CustomAppointment { Title = "Team Meeting", StartDate = today.AddHours(10), EndDate = today.AddHours(11), Location = locations[0], Alert = TimeSpan.FromMinutes(15), Color = Color.FromHex("#2196F3") },
                new CustomAppointment { Title = "Product Demo", StartDate = today.AddHours(14), EndDate = today.AddHours(15.5), Location = locations[2], Priority = Priority.High, Color = Color.FromHex("#E53935") }
            };
        }

        public ObservableCollection<CustomAppointment> Appointments { get; }
    }
}
