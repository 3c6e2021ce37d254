/*
 * Generates six appointments over the coming days, shared in turn among three people, and keeps
 * them in a private full list. Appointments is the shown subset: ShowSelectedPeople clears it and
 * copies in those whose person has IsSelected set. It runs once at construction and again on any
 * property change of any person. Tapping an appointment shows its time and detail in an alert.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Telerik.XamarinForms.Input.Calendar.Commands;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.MultiDayViewPeopleExample
{
    /// <summary>
    /// The week's appointments of several people; the calendar shows those of the selected people,
    /// and tapping one shows its details.
    /// </summary>
    public class MultiDayViewPeopleViewModel : ViewModelBase
    {
        private readonly List<PersonAppointment> allAppointments = new List<PersonAppointment>();

        public MultiDayViewPeopleViewModel()
        {
            this.People = new ObservableCollection<Person>
            {
                new Person { Name = "Anna", Color = Color.FromHex("#2196F3") },
                new Person { Name = "Peter", Color = Color.FromHex("#E91E63") },
                new Person { Name = "Maria", Color = Color.FromHex("#4CAF50") }
            };

            var today = DateTime.Today;
            var titles = new[] { "Planning", "Customer Call", "Code Review", "Workshop", "Interview", "1:1 Meeting" };
            for (int day = 0; day < 6; day++)
            {
                // People take turns by day: day % 3 gives the first, second and third person on
                // days 0 to 2 and again on days 3 to 5, so each person has two appointments.
                var person = this.People[day % this.People.Count];
                // Start hours are 9 + (day * 2) % 7, so days 0 to 5 give 9, 11, 13, 15, 10 and 12,
                // and each item lasts an hour and a half.
                var start = today.AddDays(day).AddHours(9 + (day * 2) % 7);
                this.allAppointments.Add(new PersonAppointment
                {
                    Title = titles[day] + " (" + person.Name + ")",
                    Detail = "With the team, room " + (101 + day),
                    StartDate = start,
                    EndDate = start.AddHours(1.5),
                    Color = person.Color,
                    Person = person
                });
            }

            this.Appointments = new ObservableCollection<PersonAppointment>();
            foreach (var person in this.People)
            {
                // Any property change of a person rebuilds the shown list, not only a change of
                // IsSelected.
                person.PropertyChanged += (sender, e) => this.ShowSelectedPeople();
            }

            this.ShowSelectedPeople();
            this.AppointmentTappedCommand = new Command<AppointmentTapCommandContext>(this.ShowDetails);
        }

        public ObservableCollection<Person> People { get; }

        public ObservableCollection<PersonAppointment> Appointments { get; }

        public TimeSpan DayStartTime { get; } = TimeSpan.FromHours(8);

        public TimeSpan DayEndTime { get; } = TimeSpan.FromHours(18);

        public ICommand AppointmentTappedCommand { get; }

        private void ShowSelectedPeople()
        {
            this.Appointments.Clear();
            foreach (var appointment in this.allAppointments.Where(a => a.Person.IsSelected))
            {
                this.Appointments.Add(appointment);
            }
        }

        private async void ShowDetails(AppointmentTapCommandContext context)
        {
            // The cast holds because Appointments only receives items from allAppointments, and
            // every one of those is a PersonAppointment.
            var appointment = (PersonAppointment)context.Appointment;
            var details = $"{appointment.StartDate:dddd, MMMM d}, {appointment.StartDate:HH:mm} - {appointment.EndDate:HH:mm}\n{appointment.Detail}";
            await Application.Current.MainPage.DisplayAlert(appointment.Title, details, "OK");
        }
    }
}
