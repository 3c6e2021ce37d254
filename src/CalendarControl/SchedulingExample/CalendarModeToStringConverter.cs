using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingExample
{
    /// <summary>
    /// A calendar view mode by its name in words: MultiDay as "Multi Day".
    /// </summary>
    public class CalendarModeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : Regex.Replace(value.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
