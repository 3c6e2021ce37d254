// Stand-in for the controls' library (which cannot be had): a command the app hands the calendar
// under an Id ("AppointmentTap", ...); the calendar runs it instead of its own reaction.
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input.Calendar.Commands
{
    public class CalendarUserCommand : BindableObject
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CalendarUserCommand));

        public string Id { get; set; }

        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }
    }

    /// <summary>
    /// What an "AppointmentTap" command is handed: the tapped appointment.
    /// </summary>
    public class AppointmentTapCommandContext
    {
        public AppointmentTapCommandContext(IAppointment appointment)
        {
            this.Appointment = appointment;
        }

        public IAppointment Appointment { get; }
    }
}
