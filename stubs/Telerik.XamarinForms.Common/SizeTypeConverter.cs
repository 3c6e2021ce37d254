// Stand-in for the controls' library (which cannot be had): reads a Size written in XAML as
// "width, height".
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class SizeTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var parts = value.Split(',');
            if (parts.Length != 2)
            {
                throw new InvalidOperationException($"Cannot convert \"{value}\" into {typeof(Size)}");
            }

            return new Size(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }
}
