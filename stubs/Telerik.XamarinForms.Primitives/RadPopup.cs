// Stand-in for the controls' library (which cannot be had): a popup that holds its content (or the
// template it makes it from), its placement, animation and dimming settings, and whether it is open.
// A phone shows an open popup in a window over the app: here that window is a modal page that holds
// the popup's content while it is open; the phone's back button closes it. It draws nothing.
using System.Linq;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    [ContentProperty(nameof(PopupContent))]
    public class RadPopup : PopupBase
    {
        /// <summary>
        /// Attaches a popup to the view it opens next to, or the page it opens over; the popup sees that element's binding context.
        /// </summary>
        public static readonly BindableProperty PopupProperty =
            BindableProperty.CreateAttached("Popup", typeof(RadPopup), typeof(RadPopup), null, propertyChanged: OnPopupChanged);

        public static readonly BindableProperty PopupContentProperty =
            BindableProperty.Create(nameof(PopupContent), typeof(View), typeof(RadPopup), propertyChanged: OnPopupContentChanged);

        public static readonly BindableProperty ContentTemplateProperty =
            BindableProperty.Create(nameof(ContentTemplate), typeof(DataTemplate), typeof(RadPopup));

        public static readonly BindableProperty IsModalProperty =
            BindableProperty.Create(nameof(IsModal), typeof(bool), typeof(RadPopup), false);

        public static readonly BindableProperty OutsideBackgroundColorProperty =
            BindableProperty.Create(nameof(OutsideBackgroundColor), typeof(Color), typeof(RadPopup), Color.Transparent);

        public static readonly BindableProperty PlacementProperty =
            BindableProperty.Create(nameof(Placement), typeof(PlacementMode), typeof(RadPopup), PlacementMode.Bottom);

        public static readonly BindableProperty AnimationTypeProperty =
            BindableProperty.Create(nameof(AnimationType), typeof(PopupAnimationType), typeof(RadPopup), PopupAnimationType.Fade);

        public static readonly BindableProperty AnimationDurationProperty =
            BindableProperty.Create(nameof(AnimationDuration), typeof(double), typeof(RadPopup), 300d);

        public static readonly BindableProperty AnimationEasingProperty =
            BindableProperty.Create(nameof(AnimationEasing), typeof(Easing), typeof(RadPopup), Easing.Linear);

        public static readonly BindableProperty HorizontalOffsetProperty =
            BindableProperty.Create(nameof(HorizontalOffset), typeof(double), typeof(RadPopup), 0d);

        public static readonly BindableProperty VerticalOffsetProperty =
            BindableProperty.Create(nameof(VerticalOffset), typeof(double), typeof(RadPopup), 0d);

        private HostPage host;

        public View PopupContent
        {
            get { return (View)this.GetValue(PopupContentProperty); }
            set { this.SetValue(PopupContentProperty, value); }
        }

        /// <summary>
        /// The popup's content, as code sets it: the same as PopupContent.
        /// </summary>
        public View Content
        {
            get { return this.PopupContent; }
            set { this.PopupContent = value; }
        }

        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)this.GetValue(ContentTemplateProperty); }
            set { this.SetValue(ContentTemplateProperty, value); }
        }

        public bool IsModal
        {
            get { return (bool)this.GetValue(IsModalProperty); }
            set { this.SetValue(IsModalProperty, value); }
        }

        public Color OutsideBackgroundColor
        {
            get { return (Color)this.GetValue(OutsideBackgroundColorProperty); }
            set { this.SetValue(OutsideBackgroundColorProperty, value); }
        }

        public PlacementMode Placement
        {
            get { return (PlacementMode)this.GetValue(PlacementProperty); }
            set { this.SetValue(PlacementProperty, value); }
        }

        public PopupAnimationType AnimationType
        {
            get { return (PopupAnimationType)this.GetValue(AnimationTypeProperty); }
            set { this.SetValue(AnimationTypeProperty, value); }
        }

        public double AnimationDuration
        {
            get { return (double)this.GetValue(AnimationDurationProperty); }
            set { this.SetValue(AnimationDurationProperty, value); }
        }

        public Easing AnimationEasing
        {
            get { return (Easing)this.GetValue(AnimationEasingProperty); }
            set { this.SetValue(AnimationEasingProperty, value); }
        }

        public double HorizontalOffset
        {
            get { return (double)this.GetValue(HorizontalOffsetProperty); }
            set { this.SetValue(HorizontalOffsetProperty, value); }
        }

        public double VerticalOffset
        {
            get { return (double)this.GetValue(VerticalOffsetProperty); }
            set { this.SetValue(VerticalOffsetProperty, value); }
        }

        public static RadPopup GetPopup(BindableObject view) => (RadPopup)view.GetValue(PopupProperty);

        public static void SetPopup(BindableObject view, RadPopup popup) => view.SetValue(PopupProperty, popup);

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (this.host != null)
            {
                this.host.BindingContext = this.BindingContext;
            }
            else
            {
                StandInContent.Inherit(this, this.PopupContent);
            }
        }

        protected override void OnIsOpenChanged(bool isOpen)
        {
            var navigation = Application.Current?.MainPage?.Navigation;
            if (isOpen && this.host == null && navigation != null)
            {
                if (this.PopupContent == null && this.ContentTemplate != null)
                {
                    this.PopupContent = (View)this.ContentTemplate.CreateContent();
                }

                var content = this.PopupContent;
                if (content != null)
                {
                    content.Parent = null;
                }

                this.host = new HostPage(this)
                {
                    Title = navigation.NavigationStack.LastOrDefault()?.Title,
                    BindingContext = this.BindingContext,
                    Content = content
                };
                navigation.PushModalAsync(this.host, false);
            }
            else if (!isOpen && this.host != null)
            {
                var shown = this.host;
                this.host = null;
                shown.Content = null;
                StandInContent.Adopt(this, null, this.PopupContent);
                if (navigation != null && navigation.ModalStack.LastOrDefault() == shown)
                {
                    navigation.PopModalAsync(false);
                }
            }
        }

        private static void OnPopupContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
        }

        private static void OnPopupChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var target = (Element)bindable;
            if (newValue is RadPopup popup)
            {
                popup.Parent = target;
                target.BindingContextChanged += (sender, e) => SetInheritedBindingContext(popup, target.BindingContext);
            }
        }

        /// <summary>
        /// The window an open popup shows in: the phone's back button closes the popup, or the page
        /// itself once its popup is closed.
        /// </summary>
        private sealed class HostPage : ContentPage
        {
            private readonly RadPopup popup;

            public HostPage(RadPopup popup)
            {
                this.popup = popup;
            }

            protected override bool OnBackButtonPressed()
            {
                if (this.popup.host != this)
                {
                    // Its popup is closed already (it could not take this page away, being covered
                    // then): the page closes itself, as back does on any page.
                    return false;
                }

                this.popup.IsOpen = false;
                return true;
            }
        }
    }
}
