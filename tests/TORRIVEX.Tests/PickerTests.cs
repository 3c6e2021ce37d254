/*
 * Walks the date, date-time, time, time span, list and templated picker examples and checks when a
 * chosen value reaches the view model. A value staged in a popup is committed by its accept
 * button, while cancel or discard keeps or restores the old value. Each test starts a fresh app
 * through PhoneStart.App and Do. "set" commands fill a picker or selector directly, and the OK,
 * Cancel, Done or glyph taps decide what is committed. Assertions read the rendered text,
 * including alert lines, or the page's binding context cast to the example's view model, and the
 * cast throws if the type does not match.
 */
using System.Linq;
using Xunit;

namespace TORRIVEX.Tests
{
    public class PickerTests
    {
        [Fact]
        public void DatePickerFirstLookSubmitsOnceBothDatesArePicked()
        {
            // Only the start date is set, so the submit button stays disabled.
            var screen = PhoneStart.App().Do("tap DatePicker", "tap First Look", "set StartDatePicker = 2026-05-04");

            Assert.Contains("RadButton [Submit Request] (disabled)", screen.Render());
            // Setting the end date enables the button, and submitting shows an alert with both
            // dates.
            screen.Do("set EndDatePicker = 2026-05-08", "tap Submit Request");

            var text = screen.Render();
            Assert.Contains("Alert \"Request sent\"", text);
            // The dates given to set in year-month-day form come back in month/day/year form in
            // the alert.
            Assert.Contains("05/04/2026", text);
            Assert.Contains("05/08/2026", text);
        }

        [Fact]
        public void DatePickerConfigurationCommitsTheDateChosenInThePopup()
        {
            // Setting the selector inside the open popup only stages the date.
            var screen = PhoneStart.App().Do("tap DatePicker", "tap Configuration", "tap Select Date", "set DateSelectorView = 2026-07-01");

            // Nothing is committed before OK, so Date is still null.
            Assert.Null(((Examples.DatePickerControl.ConfigurationExample.ConfigurationViewModel)screen.CurrentPage.BindingContext).Date);
            screen.Do("tap OK");

            Assert.Equal(new System.DateTime(2026, 7, 1), ((Examples.DatePickerControl.ConfigurationExample.ConfigurationViewModel)screen.CurrentPage.BindingContext).Date);
            // After OK, the picker shows the date in year-month-day form and its popup is closed.
            Assert.Contains("RadDatePicker (placeholder: Select Date) 2026-07-01 closed", screen.Render());
        }

        [Fact]
        public void DatePickerCustomizationFooterAcceptsOrDiscards()
        {
            // The first footer glyph accepts the check-in date, and the second discards the
            // check-out date.
            var screen = PhoneStart.App().Do("tap DatePicker", "tap Customization",
                "tap Select Check In Date", "set DateSelectorView = 2026-06-01", "tap \u2714",
                "tap Select Check Out Date", "set DateSelectorView = 2026-06-09", "tap \u2716");

            var viewModel = (Examples.DatePickerControl.CustomizationExample.CustomizationViewModel)screen.CurrentPage.BindingContext;
            Assert.Equal(new System.DateTime(2026, 6, 1), viewModel.CheckInDate);
            // Discarding leaves the check-out date null, and its picker renders closed with only
            // its placeholder.
            Assert.Null(viewModel.CheckOutDate);
            Assert.Contains("Select Check Out Date) closed", screen.Render());
        }

        [Fact]
        public void DateTimePickerConfigurationCommitsDateAndTime()
        {
            var screen = PhoneStart.App().Do("tap DateTimePicker", "tap Configuration",
                "tap Select Date & Time", "set DateSelectorView = 2027-02-02 10:15", "tap OK");

            // Date and time are committed together and rendered as one value after the
            // placeholder.
            Assert.Contains("RadDateTimePicker (placeholder: Select Date & Time) 2027-02-02 10:15 closed", screen.Render());
        }

        [Fact]
        public void DateTimePickerCustomizationReportsTheRentalPeriod()
        {
            // With only the pick-up time set, Find Car stays disabled.
            var screen = PhoneStart.App().Do("tap DateTimePicker", "tap Customization", "set PickUpDatePicker = 2027-01-10 09:30");

            Assert.Contains("RadButton [Find Car] (disabled)", screen.Render());
            screen.Do("set DropOffDatePicker = 2027-01-14 18:00", "tap Find Car");

            var text = screen.Render();
            Assert.Contains("Alert \"Rental period\"", text);
            // The alert shows each end in month/day/year form followed by the time in 24-hour
            // form.
            Assert.Contains("01/10/2027 09:30", text);
            Assert.Contains("01/14/2027 18:00", text);
        }

        [Fact]
        public void DateTimePickerTimeModeConfirmsTheHeatingSchedule()
        {
            // The time pickers are addressed by their placeholder text, and the alert quotes both
            // times as they were set.
            var screen = PhoneStart.App().Do("tap DateTimePicker", "tap Time Mode",
                "set Select Start Time = 06:30", "set Select End Time = 08:00", "tap Set Heating Time");

            Assert.Contains("Alert \"Heating time set\" \"The heater runs from 06:30 to 08:00.\"", screen.Render());
        }

        [Fact]
        public void TimePickerConfigurationAddsAnAlarmWithItsPopupOpenAndSwitchesAlarms()
        {
            // Tapping Set New Alarm adds an alarm and opens its picker right away.
            var screen = PhoneStart.App().Do("tap TimePicker", "tap Configuration", "tap Set New Alarm");

            var viewModel = (Examples.TimePickerControl.ConfigurationExample.ConfigurationViewModel)screen.CurrentPage.BindingContext;
            // Three alarms exist at the start, so the new one makes four.
            Assert.Equal(4, viewModel.Alarms.Count);
            Assert.Contains("RadTimePicker open", screen.Render());

            // OK commits the time to the new alarm. The Switch set reaches the first alarm's
            // switch, as the assertion on index 0 shows.
            screen.Do("set TimeSelectorView = 05:45", "tap OK", "set Switch = off");
            // Index 3 is the alarm just added.
            Assert.Equal(new System.TimeSpan(5, 45, 0), viewModel.Alarms[3].SelectedHour);
            Assert.False(viewModel.Alarms[0].IsEnabled);
            // OK also closed the popup.
            Assert.DoesNotContain("RadTimePicker open", screen.Render());
        }

        [Fact]
        public void TimePickerConfigurationMenuRestylesThePopup()
        {
            // The menu choices Done and False are made on the settings page. Back returns, and
            // tapping an existing alarm opens its picker under those settings.
            var screen = PhoneStart.App().Do("tap TimePicker", "tap Configuration", "tap AppBarMiddleButton", "tap Done", "tap False", "back", "tap 06:30 AM");

            var text = screen.Render();
            Assert.Contains("RadTimePicker 06:30 open", text);
            Assert.Contains("RadButton [Done]", text);
            // Under these settings, the popup shows a Done button and no Set Alarm text.
            Assert.DoesNotContain("Set Alarm", text);
        }

        [Fact]
        public void TimePickerCustomizationAcceptKeepsCancelRevertsOrDropsTheNewAlarm()
        {
            // The sequence has three steps. A new alarm confirmed with OK is kept, a second new
            // alarm cancelled is dropped, and editing the 10:00 PM alarm to 23:00 and cancelling
            // reverts it.
            var screen = PhoneStart.App().Do("tap TimePicker", "tap Customization",
                "tap Set New Alarm", "set TimeSelectorView = 05:45", "tap OK",
                "tap Set New Alarm", "tap Cancel",
                "tap 10:00 PM", "set TimeSelectorView = 23:00", "tap Cancel");

            var page = Assert.IsType<Views.ExamplePage>(screen.CurrentPage);
            // This example's view model is on the page's content, not on the page, hence
            // page.Content.BindingContext.
            var viewModel = (Examples.TimePickerControl.CustomizationExample.ViewModel)page.Content.BindingContext;
            // The cancelled new alarm left no entry, so the list ends at Alarm 4.
            Assert.Equal(new[] { "Wake up", "Gym", "Bedtime", "Alarm 4" }, viewModel.Alarms.Select(a => a.Name));
            Assert.Equal(new System.TimeSpan(5, 45, 0), viewModel.Alarms[3].SelectedHour);
            // Index 2 still holds 22:00, its time before the cancelled edit.
            Assert.Equal(new System.TimeSpan(22, 0, 0), viewModel.Alarms[2].SelectedHour);
        }

        [Fact]
        public void TimeSpanPickerConfigurationTakesTheMenuSettingsAndHidesMoviesLongerThanTheChosenSpan()
        {
            // This picker's settings menu offers a looping option.
            var screen = PhoneStart.App().Do("tap TimeSpanPicker", "tap Configuration", "tap AppBarMiddleButton");
            Assert.Contains("Is Looping Enabled:", screen.Render());
            // Done chosen in the menu becomes the popup's button text, seen once the picker is
            // opened by its placeholder.
            screen.Do("tap Done", "back", "tap ex. 1 hour");
            Assert.Contains("RadButton [Done]", screen.Render());
            // Cancel closes the popup. The span is then set directly to 1:30, which filters the
            // movie list.
            screen.Do("tap Cancel", "set ex. 1 hour = 1:30");

            var text = screen.Render();
            Assert.Contains("Office Hours", text);
            Assert.Contains("Short Stories", text);
            // Movies longer than the 1:30 span are hidden while shorter ones stay.
            Assert.DoesNotContain("The Long Winter", text);
            Assert.DoesNotContain("Night Run", text);
        }

        [Fact]
        public void TimeSpanPickerCustomizationFindsMoviesPlayingAfterTheChosenTime()
        {
            // The chosen time takes effect only when Find Movies is tapped.
            var screen = PhoneStart.App().Do("tap TimeSpanPicker", "tap Customization", "set RadTimeSpanPicker = 18:00", "tap Find Movies");

            var text = screen.Render();
            Assert.Contains("Movies playing after 18:00:", text);
            Assert.Contains("Night Run", text);
            Assert.Contains("Midnight Garden", text);
            // Only movies after 18:00 are listed, so this one is left out.
            Assert.DoesNotContain("City Lights Again", text);
        }

        [Fact]
        public void TimeSpanPickerFirstLookShowsFlightsNoLongerThanTheDurationOrTheEmptyMessage()
        {
            var screen = PhoneStart.App().Do("tap TimeSpanPicker", "tap First Look");
            Assert.Contains("Label \"Maximum Flight Duration\"", screen.Render());
            // The button applies a 20-hour maximum.
            screen.Do("set RadTimeSpanPicker = 20:00", "tap RadButton");

            // The span is spelled out in days, hours and minutes: 20:00 gives 0 days, 20 hours, 0
            // minutes.
            Assert.Contains("Label \"0 Days, 20 Hours, 0 Minutes\"", screen.Render());
            var viewModel = (Examples.TimeSpanPickerControl.FirstLookExample.FirstLookViewModel)screen.CurrentPage.BindingContext;
            // Two flights fit within 20 hours.
            Assert.Equal(2, viewModel.Flights.Count);
            Assert.Contains("Flights Results:", screen.Render());

            // At 10 hours no flight fits, so the empty message replaces the results header.
            screen.Do("set RadTimeSpanPicker = 10:00", "tap RadButton");
            Assert.Contains("No flights found.", screen.Render());
            Assert.DoesNotContain("Flights Results:", screen.Render());
        }

        [Fact]
        public void ListPickerFirstLookPlaysTheChosenGenre()
        {
            var screen = PhoneStart.App().Do("tap ListPicker", "tap First Look");

            // Play Music stays disabled until a genre is chosen.
            Assert.Contains("Button [Play Music] (disabled)", screen.Render());
            screen.Do("set genrePicker = Rock", "tap Play Music");

            var text = screen.Render();
            Assert.Contains("Your choice is: Rock", text);
            var viewModel = (Examples.ListPickerControl.FirstLookExample.FirstLookViewModel)screen.CurrentPage.BindingContext;
            // After Rock is played, the test expects this artist at the head of RecentlyPlayed.
            Assert.Equal("Iron Orchard", viewModel.RecentlyPlayed[0].Artist);
        }

        [Fact]
        public void ListPickerConfigurationAndCustomizationCommitTheChosenItems()
        {
            // The menu's Done choice applies to both popups, where size and colour are staged in
            // the list selector and committed with Done. The numeric input is set to 7 and then
            // increased once.
            var screen = PhoneStart.App().Do("tap ListPicker", "tap Configuration", "tap AppBarMiddleButton", "tap Done", "back",
                "tap Size:", "set ListSelectorView = L", "tap Done", "tap Color:", "set ListSelectorView = Purple", "tap Done", "set RadNumericInput = 7", "tap NumericIncreaseButton");

            var configuration = (Examples.ListPickerControl.ConfigurationExample.ConfigurationViewModel)screen.CurrentPage.BindingContext;
            Assert.Equal("L", configuration.Size);
            Assert.Equal("Purple", configuration.Color.Name);
            // 7, plus one step of the increase button, gives 8.
            Assert.Equal(8, configuration.SelectedConfiguration.Value);
            Assert.Contains("Label \"L\"", screen.Render());

            // A second fresh app with its own preferences file, so the configuration choices above
            // do not carry over.
            screen = PhoneStart.App().Do("tap ListPicker", "tap Customization",
                "tap Select Size", "set ListSelectorView = L", "tap OK",
                "tap Select Color", "set ListSelectorView = Purple", "tap Cancel");
            var text = screen.Render();
            Assert.Contains("Size: L", text);
            // Cancel discards the staged colour, so the colour stays null while the size committed
            // with OK shows.
            Assert.DoesNotContain("Color: Purple", text);
            Assert.Null(((Examples.ListPickerControl.CustomizationExample.CustomizationViewModel)screen.CurrentPage.BindingContext).Color);
        }

        [Fact]
        public void TemplatedPickerConfigurationCommitsCountryAndCityUnderTheMenuSettings()
        {
            var screen = PhoneStart.App().Do("tap TemplatedPicker", "tap Configuration", "tap AppBarMiddleButton");
            // Unlike the time span picker's menu, this menu has no looping option.
            Assert.DoesNotContain("Is Looping Enabled:", screen.Render());
            // Close and False are menu choices. After back, the popup opens, and a country is
            // tapped before one of its cities.
            screen.Do("tap Close", "tap False", "back", "tap Select From", "tap Germany", "tap Munich");

            var text = screen.Render();
            Assert.Contains("RadButton [Close]", text);
            // Under these settings, the popup shows a Close button and no Country header.
            Assert.DoesNotContain("Label \"Country\"", text);
            screen.Do("tap OK");
            // OK commits the pair, rendered as city, then country.
            Assert.Contains("Munich, Germany", screen.Render());
        }

        [Fact]
        public void TemplatedPickerCustomizationCommitsCountryAndCityUnderItsHeader()
        {
            var screen = PhoneStart.App().Do("tap TemplatedPicker", "tap Customization", "tap Select Destination");
            // This example's popup keeps its Country header.
            Assert.Contains("Label \"Country\"", screen.Render());
            screen.Do("tap Japan", "tap Kyoto", "tap OK");

            Assert.Contains("Kyoto, Japan", screen.Render());
        }

        [Fact]
        public void TemplatedPickerFirstLookTakesTheTappedSizeAndColour()
        {
            // Tapping a size and a colour stages both, and OK commits them.
            var screen = PhoneStart.App().Do("tap TemplatedPicker", "tap First Look", "tap Select Size", "tap M", "tap Purple", "tap OK");

            var viewModel = (Examples.TemplatedPickerControl.FirstLookExample.FirstLookViewModel)screen.CurrentPage.BindingContext;
            // The choices are joined as size, comma, colour.
            Assert.Equal("M, Purple", viewModel.SelectedOptions);
            Assert.Contains("Label \"M, Purple\"", screen.Render());
        }
    }
}
