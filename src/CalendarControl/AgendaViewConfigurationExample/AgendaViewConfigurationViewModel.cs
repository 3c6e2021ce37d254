/*
 * Holds appointments placed relative to the current day, the date the agenda shows from, and the
 * format strings for its month, week, day and appointment items. All appointments are computed
 * from one captured midnight, so two fall in the past, two today and the rest in the coming weeks.
 * The format strings are composite formats with a single {0:...} placeholder, and each is stored
 * through UpdateValue. NavigateToTodayCommand moves DisplayDate back to the current day.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.AgendaViewConfigurationExample
{
    /// <summary>
    /// Appointments over the coming weeks, shown by the calendar's agenda from DisplayDate on.
    /// </summary>
    public class AgendaViewConfigurationViewModel : ViewModelBase
    {
        private DateTime displayDate = DateTime.Today;
        private string monthItemFormat = "{0:MMMM yyyy}";
        private string weekItemStartDateFormat = "{0:MMM d}";
        /// <summary>
        /// Starts with " - ", so the start text followed directly by this reads as a range.
        /// </summary>
        private string weekItemEndDateFormat = " - {0:MMM d}";
        /// <summary>
        /// An abbreviated day name followed by the day of the month without a leading zero.
        /// </summary>
        private string dayItemFormat = "{0:ddd d}";
        private string appointmentItemStartDateFormat = "{0:MMM d}";
        private string appointmentItemEndDateFormat = " - {0:MMM d}";
        /// <summary>
        /// A 24-hour clock, with the hour and minutes each given as two digits.
        /// </summary>
        private string appointmentItemTimeFormat = "{0:HH:mm}";

        public AgendaViewConfigurationViewModel()
        {
            // Read once so that every appointment is offset from the same midnight.
            var today = DateTime.Today;
            this.Appointments = new ObservableCollection<Appointment>
            {
                new Appointment { Title = "Quarterly Report", StartDate = today.AddDays(-20).AddHours(10), EndDate = today.AddDays(-20).AddHours(11) },
                new Appointment { Title = "Dentist", StartDate = today.AddDays(-9).AddHours(8), EndDate = today.AddDays(-9).AddHours(9) },
                new Appointment { Title = "Daily Stand-up", StartDate = today.AddHours(9), EndDate = today.AddHours(9.25) },
                new Appointment { Title = "Design Review", StartDate = today.AddHours(14), EndDate = today.AddHours(15) },
                new Appointment { Title = "Conference", StartDate = today.AddDays(2), EndDate = today.AddDays(4), IsAllDay = true },
                new Appointment { Title = "Yoga Class", StartDate = today.AddDays(6).AddHours(18), EndDate = today.AddDays(6).AddHours(19) },
                new Appointment { Title = "Business Trip", StartDate = today.AddDays(12).AddHours(7), EndDate = today.AddDays(15).AddHours(20) },
                new Appointment { Title = "Birthday Party", StartDate = today.AddDays(33).AddHours(19), EndDate = today.AddDays(33).AddHours(23) }
            };
            // The lambda reads DateTime.Today each time it runs, so after midnight it goes to the
            // new day, not the day the view model was made.
            this.NavigateToTodayCommand = new Command(() => this.DisplayDate = DateTime.Today);
        }

        /// <summary>
        /// An ObservableCollection, so adding or removing an appointment notifies a bound agenda.
        /// </summary>
        public ObservableCollection<Appointment> Appointments { get; }

        public DateTime DisplayDate
        {
            get { return this.displayDate; }
            set { this.UpdateValue(ref this.displayDate, value); }
        }

        public ICommand NavigateToTodayCommand { get; }

        public string MonthItemFormat
        {
            get { return this.monthItemFormat; }
            set { this.UpdateValue(ref this.monthItemFormat, value); }
        }

        public string WeekItemStartDateFormat
        {
            get { return this.weekItemStartDateFormat; }
            set { this.UpdateValue(ref this.weekItemStartDateFormat, value); }
        }

        public string WeekItemEndDateFormat
        {
            get { return this.weekItemEndDateFormat; }
            set { this.UpdateValue(ref this.weekItemEndDateFormat, value); }
        }

        public string DayItemFormat
        {
            get { return this.dayItemFormat; }
            set { this.UpdateValue(ref this.dayItemFormat, value); }
        }

        public string AppointmentItemStartDateFormat
        {
            get { return this.appointmentItemStartDateFormat; }
            set { this.UpdateValue(ref this.appointmentItemStartDateFormat, value); }
        }

        public string AppointmentItemEndDateFormat
        {
            get { return this.appointmentItemEndDateFormat; }
            set { this.UpdateValue(ref this.appointmentItemEndDateFormat, value); }
        }

        public string AppointmentItemTimeFormat
        {
            get { return this.appointmentItemTimeFormat; }
            set { this.UpdateValue(ref this.appointmentItemTimeFormat, value); }
        }
    }
}
