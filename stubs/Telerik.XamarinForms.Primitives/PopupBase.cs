// Stand-in for the controls' library (which cannot be had): the base of the popups, holding
// whether the popup is open.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public abstract class PopupBase : View
    {
        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(PopupBase), false, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((PopupBase)bindable).OnIsOpenChanged((bool)newValue));

        public bool IsOpen
        {
            get { return (bool)this.GetValue(IsOpenProperty); }
            set { this.SetValue(IsOpenProperty, value); }
        }

        protected virtual void OnIsOpenChanged(bool isOpen)
        {
        }
    }
}
