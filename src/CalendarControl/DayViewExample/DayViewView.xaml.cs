/*
 * Wires a tap on todayLabel so that tapping it moves the XAML-defined calendar back to the current
 * local date.
 */
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.DayViewExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DayViewView : ContentView
    {
        public DayViewView()
        {
            // Must run before the gesture wiring, because todayLabel and calendar are created by
            // this XAML load.
            InitializeComponent();

            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += DisplayToday;

            todayLabel.GestureRecognizers.Add(tapGestureRecognizer);
        }

        private void DisplayToday(object sender, EventArgs e)
        {
            // DateTime.Today carries no time part, so the display jumps to midnight of today's
            // date.
            calendar.DisplayDate = DateTime.Today;
        }
    }
}
