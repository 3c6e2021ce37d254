// Stand-in for the controls' library (which cannot be had): the settings of the calendar's day,
// multi-day and agenda views and of its appointments. They hold their values; the calendar reads
// them to choose what it shows.
using System;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public enum AppointmentDisplayMode
    {
        Text,
        Fill
    }

    public class CalendarAppointmentsStyle : BindableObject
    {
        public AppointmentDisplayMode DisplayMode { get; set; }
    }

    public class DayViewSettings : BindableObject
    {
        public static readonly BindableProperty DayStartTimeProperty =
            BindableProperty.Create(nameof(DayStartTime), typeof(TimeSpan), typeof(DayViewSettings), TimeSpan.Zero);

        public static readonly BindableProperty DayEndTimeProperty =
            BindableProperty.Create(nameof(DayEndTime), typeof(TimeSpan), typeof(DayViewSettings), TimeSpan.FromDays(1));

        public static readonly BindableProperty WorkStartTimeProperty =
            BindableProperty.Create(nameof(WorkStartTime), typeof(TimeSpan), typeof(DayViewSettings), TimeSpan.FromHours(8));

        public static readonly BindableProperty WorkEndTimeProperty =
            BindableProperty.Create(nameof(WorkEndTime), typeof(TimeSpan), typeof(DayViewSettings), TimeSpan.FromHours(17));

        public static readonly BindableProperty TimelineIntervalProperty =
            BindableProperty.Create(nameof(TimelineInterval), typeof(TimeSpan), typeof(DayViewSettings), TimeSpan.FromHours(1));

        public static readonly BindableProperty IsCurrentTimeIndicatorVisibleProperty =
            BindableProperty.Create(nameof(IsCurrentTimeIndicatorVisible), typeof(bool), typeof(DayViewSettings), false);

        public static readonly BindableProperty AppointmentContentTemplateProperty =
            BindableProperty.Create(nameof(AppointmentContentTemplate), typeof(DataTemplate), typeof(DayViewSettings));

        public TimeSpan DayStartTime
        {
            get { return (TimeSpan)this.GetValue(DayStartTimeProperty); }
            set { this.SetValue(DayStartTimeProperty, value); }
        }

        public TimeSpan DayEndTime
        {
            get { return (TimeSpan)this.GetValue(DayEndTimeProperty); }
            set { this.SetValue(DayEndTimeProperty, value); }
        }

        public TimeSpan WorkStartTime
        {
            get { return (TimeSpan)this.GetValue(WorkStartTimeProperty); }
            set { this.SetValue(WorkStartTimeProperty, value); }
        }

        public TimeSpan WorkEndTime
        {
            get { return (TimeSpan)this.GetValue(WorkEndTimeProperty); }
            set { this.SetValue(WorkEndTimeProperty, value); }
        }

        public TimeSpan TimelineInterval
        {
            get { return (TimeSpan)this.GetValue(TimelineIntervalProperty); }
            set { this.SetValue(TimelineIntervalProperty, value); }
        }

        public bool IsCurrentTimeIndicatorVisible
        {
            get { return (bool)this.GetValue(IsCurrentTimeIndicatorVisibleProperty); }
            set { this.SetValue(IsCurrentTimeIndicatorVisibleProperty, value); }
        }

        public DataTemplate AppointmentContentTemplate
        {
            get { return (DataTemplate)this.GetValue(AppointmentContentTemplateProperty); }
            set { this.SetValue(AppointmentContentTemplateProperty, value); }
        }
    }

    public class MultiDayViewSettings : DayViewSettings
    {
        public static readonly BindableProperty VisibleDaysProperty =
            BindableProperty.Create(nameof(VisibleDays), typeof(int), typeof(MultiDayViewSettings), 7);

        public static readonly BindableProperty WeekendsVisibleProperty =
            BindableProperty.Create(nameof(WeekendsVisible), typeof(bool), typeof(MultiDayViewSettings), true);

        public int VisibleDays
        {
            get { return (int)this.GetValue(VisibleDaysProperty); }
            set { this.SetValue(VisibleDaysProperty, value); }
        }

        public bool WeekendsVisible
        {
            get { return (bool)this.GetValue(WeekendsVisibleProperty); }
            set { this.SetValue(WeekendsVisibleProperty, value); }
        }
    }

    public class AgendaViewSettings : BindableObject
    {
        public static readonly BindableProperty MonthItemFormatProperty = Format(nameof(MonthItemFormat), "{0:MMMM yyyy}");
        public static readonly BindableProperty WeekItemStartDateFormatProperty = Format(nameof(WeekItemStartDateFormat), "{0:MMM d}");
        public static readonly BindableProperty WeekItemEndDateFormatProperty = Format(nameof(WeekItemEndDateFormat), " - {0:MMM d}");
        public static readonly BindableProperty DayItemFormatProperty = Format(nameof(DayItemFormat), "{0:ddd d}");
        public static readonly BindableProperty AppointmentItemStartDateFormatProperty = Format(nameof(AppointmentItemStartDateFormat), "{0:MMM d}");
        public static readonly BindableProperty AppointmentItemEndDateFormatProperty = Format(nameof(AppointmentItemEndDateFormat), " - {0:MMM d}");
        public static readonly BindableProperty AppointmentItemTimeFormatProperty = Format(nameof(AppointmentItemTimeFormat), "{0:HH:mm}");

        public static readonly BindableProperty AgendaItemStyleSelectorProperty =
            BindableProperty.Create(nameof(AgendaItemStyleSelector), typeof(AgendaItemStyleSelector), typeof(AgendaViewSettings));

        public string MonthItemFormat
        {
            get { return (string)this.GetValue(MonthItemFormatProperty); }
            set { this.SetValue(MonthItemFormatProperty, value); }
        }

        public string WeekItemStartDateFormat
        {
            get { return (string)this.GetValue(WeekItemStartDateFormatProperty); }
            set { this.SetValue(WeekItemStartDateFormatProperty, value); }
        }

        public string WeekItemEndDateFormat
        {
            get { return (string)this.GetValue(WeekItemEndDateFormatProperty); }
            set { this.SetValue(WeekItemEndDateFormatProperty, value); }
        }

        public string DayItemFormat
        {
            get { return (string)this.GetValue(DayItemFormatProperty); }
            set { this.SetValue(DayItemFormatProperty, value); }
        }

        public string AppointmentItemStartDateFormat
        {
            get { return (string)this.GetValue(AppointmentItemStartDateFormatProperty); }
            set { this.SetValue(AppointmentItemStartDateFormatProperty, value); }
        }

        public string AppointmentItemEndDateFormat
        {
            get { return (string)this.GetValue(AppointmentItemEndDateFormatProperty); }
            set { this.SetValue(AppointmentItemEndDateFormatProperty, value); }
        }

        public string AppointmentItemTimeFormat
        {
            get { return (string)this.GetValue(AppointmentItemTimeFormatProperty); }
            set { this.SetValue(AppointmentItemTimeFormatProperty, value); }
        }

        public AgendaItemStyleSelector AgendaItemStyleSelector
        {
            get { return (AgendaItemStyleSelector)this.GetValue(AgendaItemStyleSelectorProperty); }
            set { this.SetValue(AgendaItemStyleSelectorProperty, value); }
        }

        private static BindableProperty Format(string name, string value) =>
            BindableProperty.Create(name, typeof(string), typeof(AgendaViewSettings), value);
    }
}
