/*
 * Chooses between two objects supplied in XAML through a ConditionalValueConverterParameter: true
 * gives TrueValue, and false, null or a non-bool gives FalseValue. It only converts forward.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// Picks the parameter's TrueValue or FalseValue by a bool.
    /// </summary>
    public class ConditionalValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A direct cast: a missing parameter fails on the next line, and one of another type
            // throws InvalidCastException.
            var values = (ConditionalValueConverterParameter)parameter;
            return value is bool flag && flag ? values.TrueValue : values.FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Plain properties, not bindable, so their values are set once where the parameter is
    /// declared.
    /// </summary>
    public class ConditionalValueConverterParameter
    {
        public object TrueValue { get; set; }

        public object FalseValue { get; set; }
    }
}
