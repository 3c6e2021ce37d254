// Stand-in for the controls' library (which cannot be had): reads one value of a data point from an item of a series; written in XAML as a property name.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    [TypeConverter(typeof(DataPointBindingConverter))]
    public abstract class DataPointBinding
    {
        public abstract object GetValue(object item);
    }
}
