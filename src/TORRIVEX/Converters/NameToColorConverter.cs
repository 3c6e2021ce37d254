using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// Turns a colour's name (LightGray, Gray, Red, ...) into that colour of Xamarin.Forms, and a
    /// colour back into its name.
    /// </summary>
    public class NameToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return typeof(Color).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(field => field.FieldType == typeof(Color) && field.GetValue(null).Equals(value))?.Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string name ? typeof(Color).GetField(name, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) : null;
        }
    }
}
