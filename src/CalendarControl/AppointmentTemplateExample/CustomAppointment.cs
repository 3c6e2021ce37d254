using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    /// <summary>
    /// An appointment with its own text colours and a picture or an icon glyph.
    /// </summary>
    public class CustomAppointment : Appointment
    {
        public Color TitleTextColor { get; set; } = Color.Default;

        public Color DetailTextColor { get; set; } = Color.Default;

        public string IconSource { get; set; }

        public ImageSource Source { get; set; }

        public LayoutAlignment ImageAlignment { get; set; }
    }
}
