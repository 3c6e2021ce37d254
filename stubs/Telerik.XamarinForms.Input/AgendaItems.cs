// Stand-in for the controls' library (which cannot be had): the rows of the calendar's agenda
// (month, week, day and appointment items), their styles and the selector that styles them.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public abstract class AgendaItem
    {
        /// <summary>
        /// The row's text, made with the agenda's format strings.
        /// </summary>
        public string Text { get; internal set; }

        /// <summary>
        /// The style the agenda's selector gave the row; null keeps the default look.
        /// </summary>
        public AgendaItemStyle Style { get; internal set; }

        internal static string Format(string format, DateTime date)
        {
            if (string.IsNullOrEmpty(format))
            {
                return string.Empty;
            }

            try
            {
                return format.Contains("{0") ? string.Format(CultureInfo.CurrentCulture, format, date) : date.ToString(format, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                // A format still being typed shows as it stands.
                return format;
            }
        }
    }

    public class AgendaMonthItem : AgendaItem
    {
        public DateTime Date { get; internal set; }
    }

    public class AgendaWeekItem : AgendaItem
    {
        public DateTime StartDate { get; internal set; }

        public DateTime EndDate { get; internal set; }
    }

    public class AgendaDayItem : AgendaItem
    {
        public DateTime Date { get; internal set; }
    }

    public class AgendaAppointmentItem : AgendaItem
    {
        public IAppointment Appointment { get; internal set; }
    }

    public abstract class AgendaItemStyle
    {
    }

    public class AgendaTextItemStyle : AgendaItemStyle
    {
        public Color TextColor { get; set; } = Color.Default;

        public FontAttributes FontAttributes { get; set; }

        public double FontSize { get; set; }

        public TextAlignment HorizontalTextAlignment { get; set; }

        public Thickness Padding { get; set; }
    }

    public class AgendaAppointmentItemStyle : AgendaItemStyle
    {
        public Color TitleTextColor { get; set; } = Color.Default;

        public double TitleFontSize { get; set; }

        public Color DaysDurationTextColor { get; set; } = Color.Default;

        public double DaysDurationFontSize { get; set; }

        public Color TimeDurationTextColor { get; set; } = Color.Default;

        public double TimeDurationFontSize { get; set; }
    }

    public abstract class AgendaItemStyleSelector
    {
        public abstract AgendaItemStyle SelectStyle(AgendaItem item);
    }
}
