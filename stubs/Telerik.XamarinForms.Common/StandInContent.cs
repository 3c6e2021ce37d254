// Stand-in for the controls' library (which cannot be had): hosts a view kept in a property of a
// stand-in control, so that its bindings and template bindings reach the control and the page.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public static class StandInContent
    {
        public static void Adopt(Element host, object oldValue, object newValue)
        {
            if (oldValue is Element oldElement && oldElement.Parent == host)
            {
                oldElement.Parent = null;
            }

            if (newValue is Element newElement)
            {
                newElement.Parent = host;
                BindableObject.SetInheritedBindingContext(newElement, host.BindingContext);
            }
        }

        public static void Inherit(BindableObject host, params BindableObject[] contents)
        {
            foreach (var content in contents)
            {
                if (content != null)
                {
                    BindableObject.SetInheritedBindingContext(content, host.BindingContext);
                }
            }
        }
    }
}
