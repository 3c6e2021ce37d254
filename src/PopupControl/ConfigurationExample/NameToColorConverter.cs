using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ConfigurationExample
{
    /// <summary>
    /// Turns a colour's name, as the picker lists it, into the colour, and the colour back into
    /// its name.
    /// </summary>
    public class NameToColorConverter : IValueConverter
    {
        private static readonly (string Name, Color Color)[] Colors =
        {
            ("Transparent", Color.Transparent),
            ("Light Grey", Color.LightGray),
            ("Dark Grey", Color.DarkGray),
            ("Pink", Color.Pink),
            ("Blue", Color.Blue)
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Colors.FirstOrDefault(entry => value is Color color && entry.Color == color).Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Colors.FirstOrDefault(entry => entry.Name == value as string).Color;
        }
    }
}
