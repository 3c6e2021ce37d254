// Stand-in for the controls' library (which cannot be had): a converter that turns true into false
// and false into true, both ways.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class InvertedBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }
    }
}
