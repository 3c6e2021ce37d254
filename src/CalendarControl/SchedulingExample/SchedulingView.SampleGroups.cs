/*
 * Builds three sample groups of appointments for the current day, each with a name, a background
 * color and a list of items, and collects them in order. After the XAML-defined layout is loaded,
 * it replaces the schedule control's group options with one description per group, keyed by the
 * group's name and fed by its items.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.SchedulingExample
{
    public partial class SchedulingView : ContentView
    {
        public SchedulingView()
        {
            // Must run first, because it creates the scheduleView element that the last steps read
            // from.
            InitializeComponent();

            List<ScheduleViewGroup> groups = new List<ScheduleViewGroup>();

            ScheduleViewGroup meetingsGroup = new ScheduleViewGroup();
            meetingsGroup.Name = "Meetings";
            meetingsGroup.ItemBackgroundColor = Color.FromHex("F0DC82");
            List<ScheduleViewAppointment> meetings = new List<ScheduleViewAppointment>();
            // Taken once, so every appointment falls on the same date as an offset from local
            // midnight.
            DateTime today = DateTime.Today;
            // Minutes past 60 roll into the next hour, so 9 hours plus 90 minutes ends at 10:30.
            meetings.Add(
                new ScheduleViewAppointment() {
                    Title = "Project Meeting",
                    StartTime = today.AddHours(9).AddMinutes(30),
                    EndTime = today.AddHours(9).AddMinutes(90)
                }
            );
            // This runs from 9:00 to 15:00 (14 hours plus 60 minutes), overlapping both other
            // meetings.
            meetings.Add(
                new ScheduleViewAppointment() {
                    Title = "Expenses",
                    StartTime = today.AddHours(9).AddMinutes(0),
                    EndTime = today.AddHours(14).AddMinutes(60)
                }
            );
            meetings.Add(
                new ScheduleViewAppointment() {
                    Title = "Weekly Meeting",
                    StartTime = today.AddHours(9).AddMinutes(30),
                    EndTime = today.AddHours(9).AddMinutes(45)
                }
            );
            meetingsGroup.Items = meetings;
            groups.Add(meetingsGroup);

            ScheduleViewGroup remaindersGroup = new ScheduleViewGroup();
            remaindersGroup.Name = "Remainders";
            remaindersGroup.ItemBackgroundColor = Color.FromHex("E3E8F0");
            List<ScheduleViewAppointment> remainders = new List<ScheduleViewAppointment>();
            remainders.Add(
                new ScheduleViewAppointment() {
                    Title = "Call Susan",
                    StartTime = today.AddHours(10).AddMinutes(15),
                    EndTime = today.AddHours(10).AddMinutes(30)
                }
            );
            remainders.Add(
                new ScheduleViewAppointment() {
                    Title = "Meeting Paul",
                    StartTime = today.AddHours(10).AddMinutes(50),
                    EndTime = today.AddHours(11).AddMinutes(0)
                }
            );
            remaindersGroup.Items = remainders;
            groups.Add(remaindersGroup);

            ScheduleViewGroup trainingGroup = new ScheduleViewGroup();
            trainingGroup.Name = "Training";
            trainingGroup.ItemBackgroundColor = Color.FromHex("C7F0D8");
            List<ScheduleViewAppointment> trainings = new List<ScheduleViewAppointment>();
            trainings.Add(
                new ScheduleViewAppointment() {
                    Title = "Xamarin.Forms basics",
                    StartTime = today.AddHours(12),
                    EndTime = today.AddHours(13)
                }
            );
            trainingGroup.Items = trainings;
            groups.Add(trainingGroup);

            // Clearing first leaves only the three groups built here in the list, rather than
            // appending them to any existing options.
            scheduleView.ListView.GroupOptions.Clear();

            foreach (var group in groups)
            {
                // Groups are added in list order (Meetings, Remainders, Training), and each one's
                // key is its display name.
                scheduleView.ListView.GroupOptions.Add(new ItemsSourceGroupDescription { GroupKey = group.Name, ItemsSource = group.Items });
            }
        }
        
    }
}
