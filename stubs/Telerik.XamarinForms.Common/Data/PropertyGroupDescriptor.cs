// Stand-in for the controls' library (which cannot be had): groups items by the value of a property.
namespace Telerik.XamarinForms.Common.Data
{
    public class PropertyGroupDescriptor : GroupDescriptorBase
    {
        public string PropertyName { get; set; }

        public override object GetKey(object item)
        {
            return PropertyValue.Of(item, this.PropertyName);
        }
    }
}
