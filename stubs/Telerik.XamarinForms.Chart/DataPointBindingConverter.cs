// Stand-in for the controls' library (which cannot be had): turns a property name written in XAML into a PropertyNameDataPointBinding.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class DataPointBindingConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return new PropertyNameDataPointBinding { PropertyName = value };
        }
    }
}
