// Stand-in for the controls' library (which cannot be had): a popup kept on the element it is
// attached to (RadPopup.Popup), holding its content and whether it is open. It draws nothing.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum PlacementMode
    {
        Top,
        Bottom,
        Left,
        Right,
        Center,
        Relative
    }

    [ContentProperty(nameof(Content))]
    public class RadPopup : Element
    {
        public static readonly BindableProperty PopupProperty =
            BindableProperty.CreateAttached("Popup", typeof(RadPopup), typeof(RadPopup), null, propertyChanged: OnPopupChanged);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(RadPopup), propertyChanged: OnContentChanged);

        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadPopup), false, BindingMode.TwoWay);

        public static readonly BindableProperty PlacementProperty =
            BindableProperty.Create(nameof(Placement), typeof(PlacementMode), typeof(RadPopup), PlacementMode.Center);

        public static readonly BindableProperty VerticalOffsetProperty =
            BindableProperty.Create(nameof(VerticalOffset), typeof(double), typeof(RadPopup), 0d);

        public View Content
        {
            get { return (View)this.GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)this.GetValue(IsOpenProperty); }
            set { this.SetValue(IsOpenProperty, value); }
        }

        public PlacementMode Placement
        {
            get { return (PlacementMode)this.GetValue(PlacementProperty); }
            set { this.SetValue(PlacementProperty, value); }
        }

        public double VerticalOffset
        {
            get { return (double)this.GetValue(VerticalOffsetProperty); }
            set { this.SetValue(VerticalOffsetProperty, value); }
        }

        public static RadPopup GetPopup(BindableObject view)
        {
            return (RadPopup)view.GetValue(PopupProperty);
        }

        public static void SetPopup(BindableObject view, RadPopup value)
        {
            view.SetValue(PopupProperty, value);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.Content);
        }

        // The popup belongs to the element it is attached to, so its bindings see that element's
        // BindingContext, now and when it changes.
        private static void OnPopupChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
            if (oldValue == null && newValue != null)
            {
                bindable.BindingContextChanged += (sender, e) =>
                    StandInContent.Inherit(bindable, GetPopup(bindable));
            }
        }

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
        }
    }
}
