/*
 * Picks one of two styles from a bound bool. Only a boxed true yields SelectedStyle; false, null
 * or a value of any other type yields DefaultStyle. ConvertBack throws, so bindings using this
 * converter must be one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ImageEditorControl.CustomToolbarExample
{
    /// <summary>
    /// A crop choice's label style: SelectedStyle while it is selected, else DefaultStyle.
    /// </summary>
    public class SelectedItemStyleConverter : IValueConverter
    {
        public Style DefaultStyle { get; set; }

        public Style SelectedStyle { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true ? this.SelectedStyle : this.DefaultStyle;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
