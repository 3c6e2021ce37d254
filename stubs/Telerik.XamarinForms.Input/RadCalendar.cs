// Stand-in for the controls' library (which cannot be had): a calendar and scheduler. It holds its
// view mode, dates, appointments and settings, and shows, as a list the phone can read, what its
// current view holds: the displayed day's (or days') appointments through the view's appointment
// template, or the agenda's rows. With the scheduling UI on it adds and edits appointments in the
// bound collection through AddAppointmentView. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input.Calendar.Commands;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public enum CalendarViewMode
    {
        Month,
        Week,
        Day,
        MultiDay,
        Agenda,
        Year
    }

    public class CalendarViewChangedEventArgs : EventArgs
    {
        public CalendarViewChangedEventArgs(CalendarViewMode previousViewMode, CalendarViewMode newViewMode)
        {
            this.PreviousViewMode = previousViewMode;
            this.NewViewMode = newViewMode;
        }

        public CalendarViewMode PreviousViewMode { get; }

        public CalendarViewMode NewViewMode { get; }
    }

    public class RadCalendar : View
    {
        public static readonly BindableProperty ViewModeProperty =
            BindableProperty.Create(nameof(ViewMode), typeof(CalendarViewMode), typeof(RadCalendar), CalendarViewMode.Month, propertyChanged: OnViewModeChanged);

        public static readonly BindableProperty DisplayDateProperty =
            BindableProperty.Create(nameof(DisplayDate), typeof(DateTime), typeof(RadCalendar), DateTime.Today, BindingMode.TwoWay, propertyChanged: OnShownChanged);

        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create(nameof(SelectedDate), typeof(DateTime?), typeof(RadCalendar), null, BindingMode.TwoWay, propertyChanged: OnSelectedDateChanged);

        public static readonly BindableProperty AppointmentsSourceProperty =
            BindableProperty.Create(nameof(AppointmentsSource), typeof(IEnumerable), typeof(RadCalendar), propertyChanged: OnAppointmentsSourceChanged);

        public static readonly BindableProperty SchedulingUiEnabledProperty =
            BindableProperty.Create(nameof(SchedulingUiEnabled), typeof(bool), typeof(RadCalendar), false, propertyChanged: OnShownChanged);

        /// <summary>
        /// The appointments style only gets the calendar's binding context and a refresh when it
        /// changes; since this stub draws nothing, the style has no visible effect, unlike in the
        /// library, where it sets how appointments look.
        /// </summary>
        public static readonly BindableProperty AppointmentsStyleProperty =
            BindableProperty.Create(nameof(AppointmentsStyle), typeof(CalendarAppointmentsStyle), typeof(RadCalendar), propertyChanged: OnSettingsChanged);

        public static readonly BindableProperty DayViewSettingsProperty =
            BindableProperty.Create(nameof(DayViewSettings), typeof(DayViewSettings), typeof(RadCalendar), propertyChanged: OnSettingsChanged, defaultValueCreator: b => new DayViewSettings());

        public static readonly BindableProperty MultiDayViewSettingsProperty =
            BindableProperty.Create(nameof(MultiDayViewSettings), typeof(MultiDayViewSettings), typeof(RadCalendar), propertyChanged: OnSettingsChanged, defaultValueCreator: b => new MultiDayViewSettings());

        public static readonly BindableProperty AgendaViewSettingsProperty =
            BindableProperty.Create(nameof(AgendaViewSettings), typeof(AgendaViewSettings), typeof(RadCalendar), propertyChanged: OnSettingsChanged, defaultValueCreator: b => new AgendaViewSettings());

        public static readonly BindableProperty SchedulingDialogProperty =
            BindableProperty.Create(nameof(SchedulingDialog), typeof(View), typeof(RadCalendar), propertyChanged: (b, o, n) => StandInContent.Adopt((Element)b, o, n));

        private readonly CalendarItemsView shown;

        public RadCalendar()
        {
            this.Commands = new ObservableCollection<CalendarUserCommand>();
            this.Commands.CollectionChanged += (sender, e) => this.InheritContext();
            this.shown = new CalendarItemsView(this);
            this.AddAppointmentButton = new Button { Text = "New appointment", IsVisible = false };
            this.AddAppointmentButton.Clicked += (sender, e) => this.OpenDialog(null);
            this.Refresh();
        }

        public event EventHandler<CalendarViewChangedEventArgs> ViewChanged;

        public CalendarViewMode ViewMode
        {
            get { return (CalendarViewMode)this.GetValue(ViewModeProperty); }
            set { this.SetValue(ViewModeProperty, value); }
        }

        public DateTime DisplayDate
        {
            get { return (DateTime)this.GetValue(DisplayDateProperty); }
            set { this.SetValue(DisplayDateProperty, value); }
        }

        public DateTime? SelectedDate
        {
            get { return (DateTime?)this.GetValue(SelectedDateProperty); }
            set { this.SetValue(SelectedDateProperty, value); }
        }

        public IEnumerable AppointmentsSource
        {
            get { return (IEnumerable)this.GetValue(AppointmentsSourceProperty); }
            set { this.SetValue(AppointmentsSourceProperty, value); }
        }

        public bool SchedulingUiEnabled
        {
            get { return (bool)this.GetValue(SchedulingUiEnabledProperty); }
            set { this.SetValue(SchedulingUiEnabledProperty, value); }
        }

        public CalendarAppointmentsStyle AppointmentsStyle
        {
            get { return (CalendarAppointmentsStyle)this.GetValue(AppointmentsStyleProperty); }
            set { this.SetValue(AppointmentsStyleProperty, value); }
        }

        public DayViewSettings DayViewSettings
        {
            get { return (DayViewSettings)this.GetValue(DayViewSettingsProperty); }
            set { this.SetValue(DayViewSettingsProperty, value); }
        }

        public MultiDayViewSettings MultiDayViewSettings
        {
            get { return (MultiDayViewSettings)this.GetValue(MultiDayViewSettingsProperty); }
            set { this.SetValue(MultiDayViewSettingsProperty, value); }
        }

        public AgendaViewSettings AgendaViewSettings
        {
            get { return (AgendaViewSettings)this.GetValue(AgendaViewSettingsProperty); }
            set { this.SetValue(AgendaViewSettingsProperty, value); }
        }

        public ObservableCollection<CalendarUserCommand> Commands { get; }

        /// <summary>
        /// What the current view shows: its appointments or agenda rows.
        /// </summary>
        public View VisibleContent => this.shown;

        /// <summary>
        /// Stands in for tapping an empty time slot: opens the dialog for a new appointment.
        /// </summary>
        public Button AddAppointmentButton { get; }

        /// <summary>
        /// The open scheduling dialog (AddAppointmentView), or null.
        /// </summary>
        public View SchedulingDialog
        {
            get { return (View)this.GetValue(SchedulingDialogProperty); }
            private set { this.SetValue(SchedulingDialogProperty, value); }
        }

        /// <summary>
        /// The days the current view shows.
        /// </summary>
        public IList<DateTime> VisibleDays()
        {
            var date = this.DisplayDate.Date;
            switch (this.ViewMode)
            {
                case CalendarViewMode.Day:
                    return new[] { date };
                case CalendarViewMode.MultiDay:
                    var settings = this.MultiDayViewSettings ?? new MultiDayViewSettings();
                    var days = new List<DateTime>();
                    for (var day = date; days.Count < Math.Max(1, settings.VisibleDays); day = day.AddDays(1))
                    {
                        if (settings.WeekendsVisible || (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday))
                        {
                            days.Add(day);
                        }
                    }

                    return days;
                case CalendarViewMode.Week:
                    var start = date.AddDays(-(int)date.DayOfWeek);
                    return Enumerable.Range(0, 7).Select(i => start.AddDays(i)).ToList();
                // Month and Year both reach this case, so the Year view gives only the displayed
                // month's days, unlike the library's year view, which shows the whole year.
                default:
                    var first = new DateTime(date.Year, date.Month, 1);
                    return Enumerable.Range(0, DateTime.DaysInMonth(date.Year, date.Month)).Select(i => first.AddDays(i)).ToList();
            }
        }

        internal void TapAppointment(object item)
        {
            var appointment = (item as AgendaAppointmentItem)?.Appointment ?? item as IAppointment;
            if (appointment == null)
            {
                return;
            }

            var command = this.Commands.FirstOrDefault(c => c.Id == "AppointmentTap")?.Command;
            var context = new AppointmentTapCommandContext(appointment);
            if (command != null)
            {
                if (command.CanExecute(context))
                {
                    command.Execute(context);
                }
            }
            else if (this.SchedulingUiEnabled)
            {
                this.OpenDialog(appointment);
            }
        }

        internal void CloseDialog(IAppointment added)
        {
            if (added != null && this.AppointmentsSource is IList list)
            {
                list.Add(added);
            }

            this.SchedulingDialog = null;
            this.Refresh();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            this.InheritContext();
        }

        private void OpenDialog(IAppointment appointment)
        {
            var dialog = new AddAppointmentView();
            this.SchedulingDialog = dialog;
            dialog.Open(this, appointment);
        }

        private void InheritContext()
        {
            StandInContent.Inherit(this, this.AppointmentsStyle, this.DayViewSettings, this.MultiDayViewSettings, this.AgendaViewSettings);
            StandInContent.Inherit(this, this.Commands.ToArray());
        }

        private void Refresh()
        {
            this.AddAppointmentButton.IsVisible = this.SchedulingUiEnabled && this.ViewMode != CalendarViewMode.Agenda;
            if (this.ViewMode == CalendarViewMode.Agenda)
            {
                this.shown.Show(this.AgendaItems(), null, nameof(AgendaItem.Text), null);
                return;
            }

            var days = this.VisibleDays();
            var settings = this.ViewMode == CalendarViewMode.MultiDay ? this.MultiDayViewSettings
                : this.ViewMode == CalendarViewMode.Day ? this.DayViewSettings : null;
            var dayStart = settings?.DayStartTime ?? TimeSpan.Zero;
            var dayEnd = settings?.DayEndTime ?? TimeSpan.FromDays(1);
            var appointments = this.Appointments()
                .Where(a => days.Any(d => a.StartDate < d + dayEnd && a.EndDate > d + dayStart))
                .OrderBy(a => a.StartDate)
                .ToList();
            var header = days.Count == 1 ? days[0].ToString("yyyy-MM-dd") : days[0].ToString("yyyy-MM-dd") + " .. " + days[days.Count - 1].ToString("yyyy-MM-dd") + " (" + days.Count + " days)";
            if (settings != null)
            {
                header += ", " + Time(dayStart) + "-" + Time(dayEnd) + " every " + settings.TimelineInterval.TotalMinutes + " min";
                if (settings is MultiDayViewSettings multiDay && !multiDay.WeekendsVisible)
                {
                    header += ", weekends hidden";
                }

                if (settings.IsCurrentTimeIndicatorVisible)
                {
                    header += ", current time shown";
                }
            }

            this.shown.Show(appointments, settings?.AppointmentContentTemplate, nameof(IAppointment.Title), header);
        }

        private static string Time(TimeSpan time) => time.TotalHours >= 24 ? "24:00" : time.ToString(@"hh\:mm");

        private IEnumerable<IAppointment> Appointments() =>
            this.AppointmentsSource?.OfType<IAppointment>() ?? Enumerable.Empty<IAppointment>();

        private List<AgendaItem> AgendaItems()
        {
            var settings = this.AgendaViewSettings ?? new AgendaViewSettings();
            var selector = settings.AgendaItemStyleSelector;
            var from = this.DisplayDate.Date;
            from = from.AddDays(-(int)from.DayOfWeek);
            var items = new List<AgendaItem>();
            DateTime? month = null, week = null, day = null;
            foreach (var appointment in this.Appointments().Where(a => a.EndDate > from).OrderBy(a => a.StartDate))
            {
                var date = appointment.StartDate < from ? from : appointment.StartDate.Date;
                var monthStart = new DateTime(date.Year, date.Month, 1);
                if (month != monthStart)
                {
                    month = monthStart;
                    items.Add(new AgendaMonthItem { Date = monthStart, Text = AgendaItem.Format(settings.MonthItemFormat, monthStart) });
                }

                var weekStart = date.AddDays(-(int)date.DayOfWeek);
                if (week != weekStart)
                {
                    week = weekStart;
                    items.Add(new AgendaWeekItem
                    {
                        StartDate = weekStart,
                        EndDate = weekStart.AddDays(6),
                        Text = AgendaItem.Format(settings.WeekItemStartDateFormat, weekStart) + AgendaItem.Format(settings.WeekItemEndDateFormat, weekStart.AddDays(6))
                    });
                }

                if (day != date)
                {
                    day = date;
                    items.Add(new AgendaDayItem { Date = date, Text = AgendaItem.Format(settings.DayItemFormat, date) });
                }

                var span = appointment.IsAllDay ? "all day"
                    : appointment.StartDate.Date == appointment.EndDate.Date
                        ? AgendaItem.Format(settings.AppointmentItemTimeFormat, appointment.StartDate) + " - " + AgendaItem.Format(settings.AppointmentItemTimeFormat, appointment.EndDate)
                        : AgendaItem.Format(settings.AppointmentItemStartDateFormat, appointment.StartDate) + AgendaItem.Format(settings.AppointmentItemEndDateFormat, appointment.EndDate);
                items.Add(new AgendaAppointmentItem { Appointment = appointment, Text = appointment.Title + ", " + span });
            }

            foreach (var item in items)
            {
                item.Style = selector?.SelectStyle(item);
            }

            return items;
        }

        private static void OnViewModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var calendar = (RadCalendar)bindable;
            calendar.Refresh();
            calendar.ViewChanged?.Invoke(calendar, new CalendarViewChangedEventArgs((CalendarViewMode)oldValue, (CalendarViewMode)newValue));
        }

        private static void OnShownChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadCalendar)bindable).Refresh();
        }

        private static void OnSelectedDateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A selected date is brought into view.
            if (newValue is DateTime date)
            {
                ((RadCalendar)bindable).DisplayDate = date.Date;
            }
        }

        private static void OnAppointmentsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var calendar = (RadCalendar)bindable;
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= calendar.OnAppointmentsChanged;
            }

            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += calendar.OnAppointmentsChanged;
            }

            calendar.Refresh();
        }

        private void OnAppointmentsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Refresh();
        }

        private static void OnSettingsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var calendar = (RadCalendar)bindable;
            if (oldValue is BindableObject oldSettings)
            {
                oldSettings.PropertyChanged -= calendar.OnSettingChanged;
            }

            if (newValue is BindableObject newSettings)
            {
                newSettings.PropertyChanged += calendar.OnSettingChanged;
                BindableObject.SetInheritedBindingContext(newSettings, calendar.BindingContext);
            }

            calendar.Refresh();
        }

        private void OnSettingChanged(object sender, PropertyChangedEventArgs e)
        {
            this.Refresh();
        }
    }

    /// <summary>
    /// The rows of the calendar's current view, as the phone reads a list: the items, their
    /// template, and a tap that reaches the calendar.
    /// </summary>
    public class CalendarItemsView : View
    {
        private readonly RadCalendar calendar;

        internal CalendarItemsView(RadCalendar calendar)
        {
            this.calendar = calendar;
        }

        public IEnumerable ItemsSource { get; private set; }

        public DataTemplate ItemTemplate { get; private set; }

        public string DisplayMemberPath { get; private set; }

        public string Header { get; private set; }

        public string SelectionMode => "None";

        public void TapItem(object item)
        {
            this.calendar.TapAppointment(item);
        }

        internal void Show(IEnumerable items, DataTemplate template, string displayMemberPath, string header)
        {
            this.ItemsSource = items;
            this.ItemTemplate = template;
            this.DisplayMemberPath = displayMemberPath;
            this.Header = header;
        }
    }
}
