/*
 * Runs the calendar examples through the scripted phone. Each test opens the app with
 * PhoneStart.App(), drives it with text commands such as "tap <text>", "set <name> = <value>" and
 * "back" passed to Do, and then checks both the page's view model, reached through
 * CurrentPage.BindingContext, and the text that Render returns. All dates come from Today, so the
 * expected display dates and headings follow the day the tests run.
 */
using System;
using System.Linq;
using Telerik.XamarinForms.Input;
using TORRIVEX.Examples.CalendarControl.AgendaViewConfigurationExample;
using TORRIVEX.Examples.CalendarControl.AgendaViewCustomizationExample;
using TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample;
using TORRIVEX.Examples.CalendarControl.DayViewExample;
using TORRIVEX.Examples.CalendarControl.MultiDayViewConfigurationExample;
using TORRIVEX.Examples.CalendarControl.SchedulingExample;
using TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample;
using TORRIVEX.Views;
using Xamarin.Forms;
using Xunit;

namespace TORRIVEX.Tests
{
    public class CalendarTests
    {
        /// <summary>
        /// Read once when the class is first used, so every test compares against the same day and
        /// derives its dates and start times from it.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        [Fact]
        public void AgendaConfigurationReformatsItsTextScrollsToTodayAndStylesToday()
        {
            // The last command moves the calendar 40 days back, written as yyyy-MM-dd; the view
            // model's DisplayDate must follow the control.
            var screen = PhoneStart.App().Do("tap Calendar", "tap Agenda View Configuration", $"set RadCalendar = {Today.AddDays(-40):yyyy-MM-dd}");
            var viewModel = (AgendaViewConfigurationViewModel)screen.CurrentPage.BindingContext;
            Assert.Equal(Today.AddDays(-40), viewModel.DisplayDate);

            screen.Do($"tap {Today:MMM}");
            Assert.Equal(Today, viewModel.DisplayDate);
            // If the visible content is not a CalendarItemsView, the item is null and the style
            // check below fails; otherwise exactly one agenda day item must carry today's date,
            // with an AgendaTextItemStyle in the asserted colour.
            var todayItem = Calendar(screen).VisibleContent is CalendarItemsView agenda
                ? agenda.ItemsSource.OfType<AgendaDayItem>().Single(i => i.Date == Today) : null;
            Assert.Equal(Color.FromHex("#FF9F55"), Assert.IsType<AgendaTextItemStyle>(todayItem.Style).TextColor);

            // ⚙ opens the settings, where the Entry takes the header format; after back, the
            // render must hold today's full month name followed by the year in brackets.
            screen.Do("tap ⚙", "set Entry = MMMM (yyyy)", "back");
            Assert.Contains($"{Today:MMMM} ({Today:yyyy})", screen.Render());
        }

        [Fact]
        public void AgendaCustomizationShowsTheStyledAgendaAndScrollsToToday()
        {
            var screen = PhoneStart.App().Do("tap Calendar", "tap Agenda View Customization");
            Assert.Contains("Design Review, 14:00 - 15:00", screen.Render());
            var todayItem = ((CalendarItemsView)Calendar(screen).VisibleContent).ItemsSource.OfType<AgendaDayItem>().Single(i => i.Date == Today);
            Assert.Equal(Color.FromHex("#D84235"), ((AgendaTextItemStyle)todayItem.Style).TextColor);

            // Thirty days ahead takes the appointment out of the agenda's text; the month button
            // then restores Today and the appointment with it.
            screen.Do($"set RadCalendar = {Today.AddDays(30):yyyy-MM-dd}");
            Assert.DoesNotContain("Design Review", screen.Render());
            screen.Do($"tap {Today:MMM}");
            Assert.Equal(Today, ((AgendaViewCustomizationViewModel)screen.CurrentPage.BindingContext).DisplayDate);
            Assert.Contains("Design Review", screen.Render());
        }

        [Fact]
        public void AppointmentTemplateTilesSwitchBetweenDayAndMultiDay()
        {
            var screen = PhoneStart.App().Do("tap Calendar", "tap Appointment Template");
            var text = screen.Render();
            Assert.Contains("Label \"Cafe on the corner\"", text);
            Assert.Contains("Label \"\u2708\"", text);
            Assert.DoesNotContain("Museum Visit", text);

            screen.Do("tap Multi Day");
            var viewModel = (AppointmentTemplateViewModel)screen.CurrentPage.BindingContext;
            Assert.Equal(CalendarViewMode.MultiDay, viewModel.SelectedMode.CalendarMode);
            Assert.Equal(CalendarViewMode.MultiDay, Calendar(screen).ViewMode);
            Assert.Contains("Label \"Museum Visit\"", screen.Render());

            screen.Do("tap Day");
            Assert.Equal(CalendarViewMode.Day, Calendar(screen).ViewMode);
        }

        [Fact]
        public void DayViewTodayMovesTheDisplayAndTheSchedulingUiAddsAndEdits()
        {
            var tomorrow = Today.AddDays(1);
            // Set to tomorrow, then Today: the control's DisplayDate returns to today, while the
            // render still holds tomorrow's long date in quotes.
            var screen = PhoneStart.App().Do("tap Calendar", "tap Day View", $"set calendar = {tomorrow:yyyy-MM-dd}", "tap Today");
            Assert.Equal(Today, Calendar(screen).DisplayDate);
            Assert.Contains($"\"{tomorrow:dddd, MMMM d, yyyy}\"", screen.Render());

            // The form's StartTime and EndTime are read as times on today's date, so 19:00 and
            // 20:00 must give Today.AddHours(19) and Today.AddHours(20).
            screen.Do("tap New appointment", "set Title = Gym", "set StartTime = 19:00", "set EndTime = 20:00", "tap Save");
            var appointments = ((DayViewViewModel)screen.CurrentPage.BindingContext).Appointments;
            var gym = appointments.Single(a => a.Title == "Gym");
            Assert.Equal(Today.AddHours(19), gym.StartDate);
            Assert.Equal(Today.AddHours(20), gym.EndDate);

            // Tapping an existing appointment opens it in the same form; appointments is the
            // collection read above, so both the edit and the count show there.
            screen.Do("tap Design Review", "set Title = Design Review (moved)", "set StartTime = 16:00", "set EndTime = 17:00", "tap Save");
            Assert.Equal(Today.AddHours(16), appointments.Single(a => a.Title == "Design Review (moved)").StartDate);
            Assert.Equal(6, appointments.Count);
        }

        [Fact]
        public void MultiDayConfigurationReconfiguresTheCalendarAndReportsABadDay()
        {
            // Picker = 2 sets two visible days, Switch = false hides weekends, and TimePicker =
            // 19:00 puts the day's start after its 18:00 end, which the view model flags and the
            // settings page reports.
            var screen = PhoneStart.App().Do("tap Calendar", "tap Multi Day View Configuration", "tap ⚙",
                "set Picker = 2", "set Switch = false", "set TimePicker = 19:00");
            var viewModel = (MultiDayViewConfigurationViewModel)screen.CurrentPage.BindingContext;
            Assert.True(viewModel.HasValidationErrors);
            Assert.Contains(viewModel.ValidationMessage, screen.Render());

            screen.Do("back");
            // Back still applies all three settings: the summary line shows them, and the calendar
            // has two visible days, none on a Saturday or Sunday.
            Assert.Contains("(2 days), 19:00-18:00 every 30 min, weekends hidden, current time shown", screen.Render());
            Assert.Equal(2, Calendar(screen).VisibleDays().Count);
            Assert.DoesNotContain(Calendar(screen).VisibleDays(), d => d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday);
        }

        [Fact]
        public void MultiDayPeopleHidesAnUncheckedPersonAndShowsATappedAppointment()
        {
            var screen = PhoneStart.App().Do("tap Calendar", "tap Multi Day View People");
            Assert.Contains("Planning (Anna)", screen.Render());

            screen.Do("tap RadCheckBox");
            Assert.DoesNotContain("(Anna)", screen.Render());

            screen.Do("tap Code Review (Maria)");
            // A tapped appointment raises an alert titled with its text, and its room number
            // appears in the render with it.
            Assert.Contains("Alert \"Code Review (Maria)\"", screen.Render());
            Assert.Contains("room 103", screen.Render());
        }

        [Fact]
        public void SchedulingShowsThePickedDatesItems()
        {
            var screen = PhoneStart.App().Do("tap Calendar", "tap Scheduling");
            Assert.Contains("Label \"Project Meeting\"", screen.Render());

            // Project Meeting belongs to today only: moving scheduleView to tomorrow updates the
            // view model's Date and drops the meeting from the render.
            screen.Do($"set scheduleView = {Today.AddDays(1):yyyy-MM-dd}");
            Assert.Equal(Today.AddDays(1), ((SchedulingViewModel)screen.CurrentPage.BindingContext).Date);
            Assert.DoesNotContain("Project Meeting", screen.Render());
        }

        [Fact]
        public void SchedulingUiCustomizationStoresWhatItsDialogEdits()
        {
            // An appointment's location is the row marked in its dialog's list.
            var screen = PhoneStart.App().Do("tap Calendar", "tap Scheduling UI Customization", "tap Team Meeting");
            Assert.Contains("* Label \"Conference Room 1\"", screen.Render());

            // Cancel leaves the dialog; in the new one, location, priority and colour are rows to
            // tap, and only StartTime is set, which gives a start of Today at 16:00.
            screen.Do("tap Cancel", "tap New appointment",
                "set Title = Budget Review", "tap Main Hall", "tap High priority", "tap Red", "set StartTime = 16:00", "tap Save");

            var appointment = ((SchedulingUICustomizationViewModel)screen.CurrentPage.BindingContext).Appointments.Single(a => a.Title == "Budget Review");
            Assert.Equal("Main Hall", appointment.Location.FullName);
            Assert.Equal(Priority.High, appointment.Priority);
            Assert.Equal(Color.FromHex("#E53935"), appointment.Color);
            Assert.Equal(Today.AddHours(16), appointment.StartDate);
            Assert.Contains("Budget Review", screen.Render());
        }

        /// <summary>
        /// Single fails unless exactly one RadCalendar lies under the content, and the cast fails
        /// if another page is current.
        /// </summary>
        private static RadCalendar Calendar(Phone.Screen screen)
        {
            return ((ExamplePage)screen.CurrentPage).Content.Descendants().OfType<RadCalendar>().Single();
        }
    }
}
