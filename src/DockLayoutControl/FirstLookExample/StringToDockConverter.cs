using System;
using System.Globalization;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace TORRIVEX.Examples.DockLayoutControl.FirstLookExample
{
    /// <summary>
    /// Turns a side's name, as the pickers offer it, into the dock value of that side.
    /// </summary>
    public class StringToDockConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Dock)Enum.Parse(typeof(Dock), (string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString();
        }
    }
}
