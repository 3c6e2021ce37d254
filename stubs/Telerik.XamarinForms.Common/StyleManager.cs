// Stand-in for the controls' library (which cannot be had): the style classes a control hands on
// to the parts of its template.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public static class StyleManager
    {
        public static readonly BindableProperty InheritedStyleClassProperty =
            BindableProperty.CreateAttached("InheritedStyleClass", typeof(IList<string>), typeof(StyleManager), null);

        public static IList<string> GetInheritedStyleClass(BindableObject bindable)
        {
            return (IList<string>)bindable.GetValue(InheritedStyleClassProperty);
        }

        public static void SetInheritedStyleClass(BindableObject bindable, IList<string> value)
        {
            bindable.SetValue(InheritedStyleClassProperty, value);
        }
    }
}
