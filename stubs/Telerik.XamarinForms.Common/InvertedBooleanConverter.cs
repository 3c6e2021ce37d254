// Stand-in for the controls' library (which cannot be had): a converter that turns true into false
// and false into true.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class InvertedBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }
}
