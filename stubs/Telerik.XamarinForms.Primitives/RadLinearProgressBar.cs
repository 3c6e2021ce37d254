// Stand-in for the controls' library (which cannot be had): a linear progress bar between Minimum
// and Maximum; its Text is what its label shows for the display mode: the percent, the value, the
// custom text or nothing. It draws nothing and does not animate.
using System;
using System.Globalization;
using Telerik.XamarinForms.Primitives.ProgressBar;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadLinearProgressBar : View
    {
        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(double), typeof(RadLinearProgressBar), 0d, propertyChanged: OnValueChanged);

        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(nameof(Maximum), typeof(double), typeof(RadLinearProgressBar), 100d, propertyChanged: OnValueChanged);

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(RadLinearProgressBar), 0d, BindingMode.TwoWay, propertyChanged: OnValueChanged);

        /// <summary>
        /// IsIndeterminate is only stored in this stub; the library shows an indeterminate
        /// animation while it is true.
        /// </summary>
        public static readonly BindableProperty IsIndeterminateProperty =
            BindableProperty.Create(nameof(IsIndeterminate), typeof(bool), typeof(RadLinearProgressBar), false, BindingMode.TwoWay);

        public static readonly BindableProperty ValueDisplayModeProperty =
            BindableProperty.Create(nameof(ValueDisplayMode), typeof(ValueDisplayMode), typeof(RadLinearProgressBar), ValueDisplayMode.Percent, propertyChanged: OnValueChanged);

        public static readonly BindableProperty CustomTextProperty =
            BindableProperty.Create(nameof(CustomText), typeof(string), typeof(RadLinearProgressBar), null, propertyChanged: OnValueChanged);

        /// <summary>
        /// The easing and duration are never read here: a new Value takes effect at once, where the
        /// library animates the progress.
        /// </summary>
        public static readonly BindableProperty ProgressAnimationEasingProperty =
            BindableProperty.Create(nameof(ProgressAnimationEasing), typeof(Easing), typeof(RadLinearProgressBar), Easing.Linear);

        public static readonly BindableProperty ProgressAnimationDurationProperty =
            BindableProperty.Create(nameof(ProgressAnimationDuration), typeof(int), typeof(RadLinearProgressBar), 250);

        /// <summary>
        /// ProgressFill, TrackFill, TextColor and FontSize are only stored in this stub; the
        /// library draws the bar and its label with them.
        /// </summary>
        public static readonly BindableProperty ProgressFillProperty =
            BindableProperty.Create(nameof(ProgressFill), typeof(Brush), typeof(RadLinearProgressBar));

        public static readonly BindableProperty TrackFillProperty =
            BindableProperty.Create(nameof(TrackFill), typeof(Brush), typeof(RadLinearProgressBar));

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadLinearProgressBar), Color.Default);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(RadLinearProgressBar), -1d);

        public double Minimum
        {
            get { return (double)this.GetValue(MinimumProperty); }
            set { this.SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double)this.GetValue(MaximumProperty); }
            set { this.SetValue(MaximumProperty, value); }
        }

        public double Value
        {
            get { return (double)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public bool IsIndeterminate
        {
            get { return (bool)this.GetValue(IsIndeterminateProperty); }
            set { this.SetValue(IsIndeterminateProperty, value); }
        }

        public ValueDisplayMode ValueDisplayMode
        {
            get { return (ValueDisplayMode)this.GetValue(ValueDisplayModeProperty); }
            set { this.SetValue(ValueDisplayModeProperty, value); }
        }

        public string CustomText
        {
            get { return (string)this.GetValue(CustomTextProperty); }
            set { this.SetValue(CustomTextProperty, value); }
        }

        public Easing ProgressAnimationEasing
        {
            get { return (Easing)this.GetValue(ProgressAnimationEasingProperty); }
            set { this.SetValue(ProgressAnimationEasingProperty, value); }
        }

        public int ProgressAnimationDuration
        {
            get { return (int)this.GetValue(ProgressAnimationDurationProperty); }
            set { this.SetValue(ProgressAnimationDurationProperty, value); }
        }

        public Brush ProgressFill
        {
            get { return (Brush)this.GetValue(ProgressFillProperty); }
            set { this.SetValue(ProgressFillProperty, value); }
        }

        public Brush TrackFill
        {
            get { return (Brush)this.GetValue(TrackFillProperty); }
            set { this.SetValue(TrackFillProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)this.GetValue(TextColorProperty); }
            set { this.SetValue(TextColorProperty, value); }
        }

        public double FontSize
        {
            get { return (double)this.GetValue(FontSizeProperty); }
            set { this.SetValue(FontSizeProperty, value); }
        }

        public static readonly BindablePropertyKey TextPropertyKey =
            BindableProperty.CreateReadOnly(nameof(Text), typeof(string), typeof(RadLinearProgressBar), null);

        public RadLinearProgressBar()
        {
            this.ShowValue();
        }

        public string Text
        {
            get { return (string)this.GetValue(TextPropertyKey.BindableProperty); }
        }

        private void ShowValue()
        {
            string text;
            switch (this.ValueDisplayMode)
            {
                case ValueDisplayMode.Percent:
                    var range = this.Maximum - this.Minimum;
                    var percent = range > 0 ? (this.Value - this.Minimum) / range * 100 : 0;
                    text = Math.Round(percent).ToString(CultureInfo.CurrentCulture) + "%";
                    break;
                case ValueDisplayMode.Value:
                    text = this.Value.ToString(CultureInfo.CurrentCulture);
                    break;
                case ValueDisplayMode.Text:
                    text = this.CustomText;
                    break;
                default:
                    text = null;
                    break;
            }

            this.SetValue(TextPropertyKey, text);
        }

        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadLinearProgressBar)bindable).ShowValue();
        }
    }
}
