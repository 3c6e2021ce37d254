/*
 * Turns any value's ToString into words by putting a space wherever a lowercase letter is directly
 * followed by an uppercase one; null stays null, and the conversion only goes one way.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// Shows an enum value as words: ExampleInformation becomes "Example Information".
    /// </summary>
    public class EnumToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The pattern matches only an empty position, so no letter is lost: "XmlToJson" gives
            // "Xml To Json", while "ABCValue" and "Value2Name" stay as they are.
            return value == null ? null : Regex.Replace(value.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
