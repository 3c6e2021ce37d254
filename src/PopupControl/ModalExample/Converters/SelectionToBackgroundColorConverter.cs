using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ModalExample.Converters
{
    /// <summary>
    /// Gives a chosen contact's row a light blue background and leaves the others clear.
    /// </summary>
    public class SelectionToBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool selected && selected ? Color.FromHex("#E3F4FA") : Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
