/*
 * Holds the settings a multi-day calendar binds to, the lists its pickers offer, and one week of
 * generated appointments per person. Every setter goes through UpdateValue, and the two that need
 * follow-up act only when it reports a change. PeopleCount rebuilds the appointments in the same
 * collection, and the day's start or end time reruns Validate, whose message also raises
 * HasValidationErrors. The defaults, 8:00 to 18:00, pass the check, so ValidationMessage starts
 * empty without Validate being run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.MultiDayViewConfigurationExample
{
    /// <summary>
    /// The settings of the multi-day calendar and the appointments of the chosen number of people;
    /// a day whose start is not before its end is reported in ValidationMessage.
    /// </summary>
    public class MultiDayViewConfigurationViewModel : ViewModelBase
    {
        /// <summary>
        /// One colour per person, indexed by person number minus one, so PeopleCount must stay
        /// within these three entries; PeopleCountSource offers 1 to 3.
        /// </summary>
        private static readonly Color[] PeopleColors = { Color.FromHex("#2196F3"), Color.FromHex("#E91E63"), Color.FromHex("#4CAF50") };

        private int visibleDays = 5;
        private int peopleCount = 2;
        private TimeSpan dayStartTime = TimeSpan.FromHours(8);
        private TimeSpan dayEndTime = TimeSpan.FromHours(18);
        private TimeSpan timelineInterval = TimeSpan.FromMinutes(30);
        private bool weekendsVisible = true;
        private bool currentTimeVisible = true;
        private string validationMessage;

        public MultiDayViewConfigurationViewModel()
        {
            this.VisibleDaysSource = new List<int> { 1, 2, 3, 4, 5, 6, 7 };
            this.PeopleCountSource = new List<int> { 1, 2, 3 };
            this.TimelineIntervalSource = new List<TimeSpan> { TimeSpan.FromMinutes(15), TimeSpan.FromMinutes(30), TimeSpan.FromMinutes(60) };
            this.Appointments = new ObservableCollection<Appointment>();
            this.LoadAppointments();
        }

        public List<int> VisibleDaysSource { get; }

        public List<int> PeopleCountSource { get; }

        public List<TimeSpan> TimelineIntervalSource { get; }

        public ObservableCollection<Appointment> Appointments { get; }

        public int VisibleDays
        {
            get { return this.visibleDays; }
            set { this.UpdateValue(ref this.visibleDays, value); }
        }

        public int PeopleCount
        {
            get { return this.peopleCount; }
            set
            {
                // The appointments are rebuilt only when UpdateValue reports a change, so choosing
                // the same count again keeps the existing items.
                if (this.UpdateValue(ref this.peopleCount, value))
                {
                    this.LoadAppointments();
                }
            }
        }

        public TimeSpan DayStartTime
        {
            get { return this.dayStartTime; }
            set
            {
                if (this.UpdateValue(ref this.dayStartTime, value))
                {
                    this.Validate();
                }
            }
        }

        public TimeSpan DayEndTime
        {
            get { return this.dayEndTime; }
            set
            {
                if (this.UpdateValue(ref this.dayEndTime, value))
                {
                    this.Validate();
                }
            }
        }

        public TimeSpan TimelineInterval
        {
            get { return this.timelineInterval; }
            set { this.UpdateValue(ref this.timelineInterval, value); }
        }

        public bool WeekendsVisible
        {
            get { return this.weekendsVisible; }
            set { this.UpdateValue(ref this.weekendsVisible, value); }
        }

        public bool CurrentTimeVisible
        {
            get { return this.currentTimeVisible; }
            set { this.UpdateValue(ref this.currentTimeVisible, value); }
        }

        public bool HasValidationErrors => !string.IsNullOrEmpty(this.ValidationMessage);

        public string ValidationMessage
        {
            get { return this.validationMessage; }
            private set
            {
                if (this.UpdateValue(ref this.validationMessage, value))
                {
                    // HasValidationErrors is computed from the message and has no field of its
                    // own, so its change is raised by hand whenever the message changes.
                    this.OnPropertyChanged(nameof(this.HasValidationErrors));
                }
            }
        }

        private void Validate()
        {
            // Equal times fail too: 9:00 to 9:00 sets the message, and 9:00 to 9:30 clears it back
            // to null.
            this.ValidationMessage = this.DayStartTime < this.DayEndTime ? null : "The start time of the day must be before its end time.";
        }

        private void LoadAppointments()
        {
            // The collection is cleared and refilled in place, never replaced, so anything bound
            // to Appointments keeps the same instance.
            this.Appointments.Clear();
            var today = DateTime.Today;
            var titles = new[] { "Planning", "Customer Call", "Code Review", "Workshop", "Lunch", "Interview", "Retrospective" };
            foreach (var person in Enumerable.Range(1, this.PeopleCount))
            {
                for (int day = 0; day < 7; day++)
                {
                    // The hour runs from 7 to 18. For day 2 and person 1, (6 + 4) % 12 = 10, so
                    // the item runs 17:00 to 18:00, and the title index (2 + 1) % 7 = 3 picks
                    // Workshop.
                    var start = today.AddDays(day).AddHours(7 + (day * 3 + person * 4) % 12);
                    this.Appointments.Add(new Appointment
                    {
                        Title = titles[(day + person) % titles.Length] + " (person " + person + ")",
                        StartDate = start,
                        EndDate = start.AddHours(1),
                        Color = PeopleColors[person - 1]
                    });
                }
            }
        }
    }
}
