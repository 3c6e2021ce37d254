// Stand-in for the controls' library (which cannot be had): a busy indicator that shows its content
// and, while IsBusy, its busy content. It draws no animation.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum AnimationType
    {
        Animation1,
        Animation2,
        Animation3,
        Animation4,
        Animation5,
        Animation6,
        Animation7,
        Animation8,
        Animation9,
        Animation10,
        Custom
    }

    public class RadBusyIndicator : ContentView
    {
        /// <summary>
        /// IsBusy is only stored in this stub: nothing here reads it, so the content is never
        /// swapped for the busy content, unlike the library, which shows the busy content and its
        /// animation while IsBusy is true.
        /// </summary>
        public static readonly BindableProperty IsBusyProperty =
            BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(RadBusyIndicator), false);

        public static readonly BindableProperty BusyContentProperty =
            BindableProperty.Create(nameof(BusyContent), typeof(View), typeof(RadBusyIndicator), propertyChanged: OnBusyContentChanged);

        public static readonly BindableProperty AnimationContentProperty =
            BindableProperty.Create(nameof(AnimationContent), typeof(View), typeof(RadBusyIndicator), propertyChanged: OnBusyContentChanged);

        /// <summary>
        /// This template is never applied in this stub; the library lays out the busy content with
        /// it.
        /// </summary>
        public static readonly BindableProperty BusyContentTemplateProperty =
            BindableProperty.Create(nameof(BusyContentTemplate), typeof(ControlTemplate), typeof(RadBusyIndicator));

        public static readonly BindableProperty AnimationTypeProperty =
            BindableProperty.Create(nameof(AnimationType), typeof(AnimationType), typeof(RadBusyIndicator), AnimationType.Animation1);

        public static readonly BindableProperty AnimationContentColorProperty =
            BindableProperty.Create(nameof(AnimationContentColor), typeof(Color), typeof(RadBusyIndicator), Color.Default);

        public static readonly BindableProperty AnimationContentWidthRequestProperty =
            BindableProperty.Create(nameof(AnimationContentWidthRequest), typeof(double), typeof(RadBusyIndicator), -1d);

        public static readonly BindableProperty AnimationContentHeightRequestProperty =
            BindableProperty.Create(nameof(AnimationContentHeightRequest), typeof(double), typeof(RadBusyIndicator), -1d);

        public bool IsBusy
        {
            get { return (bool)this.GetValue(IsBusyProperty); }
            set { this.SetValue(IsBusyProperty, value); }
        }

        public View BusyContent
        {
            get { return (View)this.GetValue(BusyContentProperty); }
            set { this.SetValue(BusyContentProperty, value); }
        }

        public View AnimationContent
        {
            get { return (View)this.GetValue(AnimationContentProperty); }
            set { this.SetValue(AnimationContentProperty, value); }
        }

        public ControlTemplate BusyContentTemplate
        {
            get { return (ControlTemplate)this.GetValue(BusyContentTemplateProperty); }
            set { this.SetValue(BusyContentTemplateProperty, value); }
        }

        public AnimationType AnimationType
        {
            get { return (AnimationType)this.GetValue(AnimationTypeProperty); }
            set { this.SetValue(AnimationTypeProperty, value); }
        }

        public Color AnimationContentColor
        {
            get { return (Color)this.GetValue(AnimationContentColorProperty); }
            set { this.SetValue(AnimationContentColorProperty, value); }
        }

        public double AnimationContentWidthRequest
        {
            get { return (double)this.GetValue(AnimationContentWidthRequestProperty); }
            set { this.SetValue(AnimationContentWidthRequestProperty, value); }
        }

        public double AnimationContentHeightRequest
        {
            get { return (double)this.GetValue(AnimationContentHeightRequestProperty); }
            set { this.SetValue(AnimationContentHeightRequestProperty, value); }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.BusyContent, this.AnimationContent);
        }

        private static void OnBusyContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
        }
    }
}
