using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// Turns an easing's name (Linear, SinOut, CubicIn, ...) into that easing of Xamarin.Forms,
    /// and an easing back into its name.
    /// </summary>
    public class NameToEasingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return typeof(Easing).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(field => field.FieldType == typeof(Easing) && field.GetValue(null) == value)?.Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string name ? typeof(Easing).GetField(name, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) : null;
        }
    }
}
