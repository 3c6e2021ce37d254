// Stand-in for the controls' library (which cannot be had): an expander that holds its header
// and its content, shown only while it is expanded; tapping the header toggles it. It draws
// nothing.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    [ContentProperty(nameof(Content))]
    public class RadExpander : View
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(object), typeof(RadExpander), propertyChanged: OnContentChanged);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(RadExpander), propertyChanged: OnContentChanged);

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(RadExpander), false, BindingMode.TwoWay, propertyChanged: OnIsExpandedChanged);

        /// <summary>
        /// IsAnimationEnabled and AnimationDuration are only stored: ShowContent switches the
        /// content's visibility at once, where the library animates the change.
        /// </summary>
        public static readonly BindableProperty IsAnimationEnabledProperty =
            BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(RadExpander), true);

        public static readonly BindableProperty AnimationDurationProperty =
            BindableProperty.Create(nameof(AnimationDuration), typeof(int), typeof(RadExpander), 300);

        public object Header
        {
            get { return this.GetValue(HeaderProperty); }
            set { this.SetValue(HeaderProperty, value); }
        }

        public View Content
        {
            get { return (View)this.GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        public bool IsExpanded
        {
            get { return (bool)this.GetValue(IsExpandedProperty); }
            set { this.SetValue(IsExpandedProperty, value); }
        }

        public bool IsAnimationEnabled
        {
            get { return (bool)this.GetValue(IsAnimationEnabledProperty); }
            set { this.SetValue(IsAnimationEnabledProperty, value); }
        }

        public int AnimationDuration
        {
            get { return (int)this.GetValue(AnimationDurationProperty); }
            set { this.SetValue(AnimationDurationProperty, value); }
        }

        /// <summary>
        /// The tap recognizer sits on the whole expander, so in this stub a tap anywhere on it
        /// toggles IsExpanded, unlike the library, where the header takes the tap.
        /// </summary>
        public RadExpander()
        {
            // A tap on the header toggles the content.
            this.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => this.IsExpanded = !this.IsExpanded) });
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.Header as BindableObject, this.Content);
        }

        private void ShowContent()
        {
            if (this.Content != null)
            {
                this.Content.IsVisible = this.IsExpanded;
            }
        }

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
            ((RadExpander)bindable).ShowContent();
        }

        private static void OnIsExpandedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadExpander)bindable).ShowContent();
        }
    }
}
