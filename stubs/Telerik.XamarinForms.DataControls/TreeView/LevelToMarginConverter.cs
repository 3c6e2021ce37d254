// Stand-in for the controls' library (which cannot be had): indents a tree node by its level.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.TreeView
{
    public class LevelToMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new Thickness(value is int level ? level * 20 : 0, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
