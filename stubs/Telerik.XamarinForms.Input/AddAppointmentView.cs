// Stand-in for the controls' library (which cannot be had): the calendar's dialog that adds or
// edits an appointment. Its BindingContext is an AppointmentDialogContext (the appointment, the
// values being edited, Save and Cancel); it shows its ControlTemplate, which a style may replace,
// else a plain one of its own. Save writes the values into the appointment and a new one into
// the calendar's collection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    /// <summary>
    /// Builds a plain default template in code (a header, a title entry, an all-day switch, date
    /// and time pickers, and Save and Cancel buttons), but only when no ControlTemplate is set.
    /// Open then sets a fresh AppointmentDialogContext as the BindingContext, and the template's
    /// children are rebound to it. The context copies the appointment's values and splits each date
    /// into a day and a time of day. Save joins each pair back, writes them into the appointment
    /// and passes it to CloseDialog only when it is new; Cancel closes with null and changes
    /// nothing. A new appointment starts on the display date at the day view's work start time, or
    /// 8:00 without day view settings, and lasts one hour.
    /// </summary>
    public class AddAppointmentView : TemplatedView
    {
        public static readonly BindableProperty TitleFontSizeProperty = Create(nameof(TitleFontSize), typeof(double), 0d);
        public static readonly BindableProperty EditorFontSizeProperty = Create(nameof(EditorFontSize), typeof(double), 0d);
        public static readonly BindableProperty EditorTextColorProperty = Create(nameof(EditorTextColor), typeof(Color), Color.Default);
        public static readonly BindableProperty ButtonTextColorProperty = Create(nameof(ButtonTextColor), typeof(Color), Color.Default);
        public static readonly BindableProperty ButtonBackgroundColorProperty = Create(nameof(ButtonBackgroundColor), typeof(Color), Color.Default);
        public static readonly BindableProperty SeparatorColorProperty = Create(nameof(SeparatorColor), typeof(Color), Color.Default);
        public static readonly BindableProperty SeparatorThicknessProperty = Create(nameof(SeparatorThickness), typeof(Thickness), default(Thickness));

        public double TitleFontSize
        {
            get { return (double)this.GetValue(TitleFontSizeProperty); }
            set { this.SetValue(TitleFontSizeProperty, value); }
        }

        public double EditorFontSize
        {
            get { return (double)this.GetValue(EditorFontSizeProperty); }
            set { this.SetValue(EditorFontSizeProperty, value); }
        }

        public Color EditorTextColor
        {
            get { return (Color)this.GetValue(EditorTextColorProperty); }
            set { this.SetValue(EditorTextColorProperty, value); }
        }

        public Color ButtonTextColor
        {
            get { return (Color)this.GetValue(ButtonTextColorProperty); }
            set { this.SetValue(ButtonTextColorProperty, value); }
        }

        public Color ButtonBackgroundColor
        {
            get { return (Color)this.GetValue(ButtonBackgroundColorProperty); }
            set { this.SetValue(ButtonBackgroundColorProperty, value); }
        }

        public Color SeparatorColor
        {
            get { return (Color)this.GetValue(SeparatorColorProperty); }
            set { this.SetValue(SeparatorColorProperty, value); }
        }

        public Thickness SeparatorThickness
        {
            get { return (Thickness)this.GetValue(SeparatorThicknessProperty); }
            set { this.SetValue(SeparatorThicknessProperty, value); }
        }

        internal void Open(RadCalendar calendar, IAppointment appointment)
        {
            if (this.ControlTemplate == null)
            {
                this.ControlTemplate = new ControlTemplate(CreateDefaultContent);
            }

            this.BindingContext = new AppointmentDialogContext(calendar, appointment);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The template's content edits the dialog's context.
            foreach (var child in this.LogicalChildren)
            {
                SetInheritedBindingContext(child, this.BindingContext);
            }
        }

        private static BindableProperty Create(string name, Type type, object value) =>
            BindableProperty.Create(name, type, typeof(AddAppointmentView), value);

        private static View CreateDefaultContent()
        {
            var layout = new StackLayout();
            var header = new Label();
            header.SetBinding(Label.TextProperty, nameof(AppointmentDialogContext.Header));
            layout.Children.Add(header);
            var title = new Entry { Placeholder = "Title" };
            title.SetBinding(Entry.TextProperty, nameof(AppointmentDialogContext.Title));
            layout.Children.Add(title);
            var allDay = new Switch { AutomationId = "AllDay" };
            allDay.SetBinding(Switch.IsToggledProperty, nameof(AppointmentDialogContext.IsAllDay));
            layout.Children.Add(allDay);
            var startDate = new DatePicker { AutomationId = "StartDate" };
            startDate.SetBinding(DatePicker.DateProperty, nameof(AppointmentDialogContext.StartDate));
            layout.Children.Add(startDate);
            var startTime = new TimePicker { AutomationId = "StartTime" };
            startTime.SetBinding(TimePicker.TimeProperty, nameof(AppointmentDialogContext.StartTime));
            layout.Children.Add(startTime);
            var endDate = new DatePicker { AutomationId = "EndDate" };
            endDate.SetBinding(DatePicker.DateProperty, nameof(AppointmentDialogContext.EndDate));
            layout.Children.Add(endDate);
            var endTime = new TimePicker { AutomationId = "EndTime" };
            endTime.SetBinding(TimePicker.TimeProperty, nameof(AppointmentDialogContext.EndTime));
            layout.Children.Add(endTime);
            var save = new Button { Text = "Save" };
            save.SetBinding(Button.CommandProperty, nameof(AppointmentDialogContext.SaveCommand));
            layout.Children.Add(save);
            var cancel = new Button { Text = "Cancel" };
            cancel.SetBinding(Button.CommandProperty, nameof(AppointmentDialogContext.CancelCommand));
            layout.Children.Add(cancel);
            return layout;
        }
    }

    /// <summary>
    /// What the scheduling dialog edits: a copy of the appointment's values, written back on Save.
    /// </summary>
    public class AppointmentDialogContext : INotifyPropertyChanged
    {
        private readonly RadCalendar calendar;
        private string title;
        private bool isAllDay;
        private DateTime startDate;
        private TimeSpan startTime;
        private DateTime endDate;
        private TimeSpan endTime;

        internal AppointmentDialogContext(RadCalendar calendar, IAppointment appointment)
        {
            this.calendar = calendar;
            this.IsNew = appointment == null;
            if (appointment == null)
            {
                var start = calendar.DisplayDate.Date + (calendar.DayViewSettings?.WorkStartTime ?? TimeSpan.FromHours(8));
                // A new appointment is of the item type of the calendar's collection, where it has one.
                var itemType = calendar.AppointmentsSource?.GetType().GetInterfaces()
                    .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))?.GetGenericArguments()[0];
                appointment = itemType != null && typeof(IAppointment).IsAssignableFrom(itemType) && !itemType.IsAbstract && itemType.GetConstructor(Type.EmptyTypes) != null
                    ? (IAppointment)Activator.CreateInstance(itemType)
                    : new Appointment();
                appointment.StartDate = start;
                appointment.EndDate = start.AddHours(1);
            }

            this.Appointment = appointment;
            this.title = appointment.Title;
            this.isAllDay = appointment.IsAllDay;
            this.startDate = appointment.StartDate.Date;
            this.startTime = appointment.StartDate.TimeOfDay;
            this.endDate = appointment.EndDate.Date;
            this.endTime = appointment.EndDate.TimeOfDay;
            this.SaveCommand = new Command(this.Save);
            this.CancelCommand = new Command(() => this.calendar.CloseDialog(null));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IAppointment Appointment { get; }

        public bool IsNew { get; }

        public string Header => this.IsNew ? "New appointment" : "Edit appointment";

        public string Title
        {
            get { return this.title; }
            set { this.Update(ref this.title, value); }
        }

        public bool IsAllDay
        {
            get { return this.isAllDay; }
            set { this.Update(ref this.isAllDay, value); }
        }

        public DateTime StartDate
        {
            get { return this.startDate; }
            set { this.Update(ref this.startDate, value); }
        }

        public TimeSpan StartTime
        {
            get { return this.startTime; }
            set { this.Update(ref this.startTime, value); }
        }

        public DateTime EndDate
        {
            get { return this.endDate; }
            set { this.Update(ref this.endDate, value); }
        }

        public TimeSpan EndTime
        {
            get { return this.endTime; }
            set { this.Update(ref this.endTime, value); }
        }

        public ICommand SaveCommand { get; }

        public ICommand CancelCommand { get; }

        private void Save()
        {
            this.Appointment.Title = this.Title;
            this.Appointment.IsAllDay = this.IsAllDay;
            this.Appointment.StartDate = this.StartDate.Date + this.StartTime;
            this.Appointment.EndDate = this.EndDate.Date + this.EndTime;
            this.calendar.CloseDialog(this.IsNew ? this.Appointment : null);
        }

        private void Update<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
