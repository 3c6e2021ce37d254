using System;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingExample
{
    public partial class SchedulingView : ContentView
    {
        /// <summary>
        /// The day the schedule moves to becomes the selected one, so Date follows the schedule.
        /// </summary>
        private void OnScheduleDisplayDateChanged(object sender, DateTime displayDate)
        {
            this.scheduleView.SelectedDate = displayDate;
        }

        private sealed partial class ViewModeItemTemplateLoader
        {
            internal object[] parentValues;
        }
    }
}
