/*
 * Value converters for the scheduling UI: an alert offset to text, a priority to a colour, text or
 * glyph, and an appointment to a command that recolours it. Each is one-way, with ConvertBack
 * throwing NotSupportedException. When the value has the wrong type, each falls back to a default
 * instead of throwing; the command converter still yields a command, but one that cannot run.
 */
using System;
using System.Globalization;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    /// <summary>
    /// An alert (how long before the start) in words.
    /// </summary>
    public class AlertToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything but a TimeSpan, null included, gives an empty string.
            if (!(value is TimeSpan alert))
            {
                return string.Empty;
            }

            if (alert == TimeSpan.Zero)
            {
                return "At start time";
            }

            // The largest unit that reaches 1 is used, and it may be fractional. For example, 90
            // minutes has TotalDays 0.0625 and TotalHours 1.5, giving "1.5 hour(s) before", while
            // 30 minutes gives "30 minutes before".
            return alert.TotalDays >= 1 ? $"{alert.TotalDays} day(s) before"
                : alert.TotalHours >= 1 ? $"{alert.TotalHours} hour(s) before"
                : $"{alert.TotalMinutes} minutes before";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A priority's colour: grey for low, blue for normal, red for high.
    /// </summary>
    public class PriorityToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The nullable cast turns any value that is not a Priority into null, which lands in
            // default along with Normal.
            switch (value as Priority?)
            {
                case Priority.Low:
                    return Color.FromHex("#9E9E9E");
                case Priority.High:
                    return Color.FromHex("#D32F2F");
                default:
                    return Color.FromHex("#2196F3");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A priority in words.
    /// </summary>
    public class PriorityToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The enum's name is used as it is, so High becomes "High priority".
            return value is Priority priority ? priority + " priority" : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A priority's icon glyph: a down arrow for low, a dot for normal, an exclamation mark for high.
    /// </summary>
    public class PriorityToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as Priority?)
            {
                case Priority.Low:
                    return "\u2193";
                case Priority.High:
                    return "!";
                default:
                    return "\u2022";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// An appointment into the command that gives it the colour passed as the command's parameter.
    /// </summary>
    public class AppointmentToCommandConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var appointment = value as Appointment;
            // A new command is made for each conversion and captures this appointment. When the
            // value is not an Appointment it captures null, and CanExecute reports false.
            return new Command<Color>(color => appointment.Color = color, color => appointment != null);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
