// Stand-in for the controls' library (which cannot be had): reads the value of a data point from the item's property of that name.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class PropertyNameDataPointBinding : DataPointBinding
    {
        public string PropertyName { get; set; }

        public override object GetValue(object item)
        {
            return item?.GetType().GetProperty(this.PropertyName)?.GetValue(item);
        }
    }
}
