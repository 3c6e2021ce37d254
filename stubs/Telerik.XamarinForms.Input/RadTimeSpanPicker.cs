// Stand-in for the controls' library (which cannot be had): a picker for a length of time, from
// MinimumTime to MaximumTime in steps of MinuteStep minutes.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadTimeSpanPicker : RadMultiSpinnerPickerBase
    {
        public static readonly BindableProperty TimeProperty =
            BindableProperty.Create(nameof(Time), typeof(TimeSpan?), typeof(RadTimeSpanPicker), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadTimeSpanPicker)b).UpdateDisplay());

        public static readonly BindableProperty MinimumTimeProperty =
            BindableProperty.Create(nameof(MinimumTime), typeof(TimeSpan), typeof(RadTimeSpanPicker), TimeSpan.Zero);

        public static readonly BindableProperty MaximumTimeProperty =
            BindableProperty.Create(nameof(MaximumTime), typeof(TimeSpan), typeof(RadTimeSpanPicker), TimeSpan.MaxValue);

        /// <summary>
        /// MinuteStep is only stored in this stub: neither Commit nor the selector it creates
        /// rounds the time to it, whereas the library's spinners move in steps of MinuteStep
        /// minutes.
        /// </summary>
        public static readonly BindableProperty MinuteStepProperty =
            BindableProperty.Create(nameof(MinuteStep), typeof(int), typeof(RadTimeSpanPicker), 1);

        private TimeSelectorView selector;

        public TimeSpan? Time
        {
            get { return (TimeSpan?)this.GetValue(TimeProperty); }
            set { this.SetValue(TimeProperty, value); }
        }

        public TimeSpan MinimumTime
        {
            get { return (TimeSpan)this.GetValue(MinimumTimeProperty); }
            set { this.SetValue(MinimumTimeProperty, value); }
        }

        public TimeSpan MaximumTime
        {
            get { return (TimeSpan)this.GetValue(MaximumTimeProperty); }
            set { this.SetValue(MaximumTimeProperty, value); }
        }

        public int MinuteStep
        {
            get { return (int)this.GetValue(MinuteStepProperty); }
            set { this.SetValue(MinuteStepProperty, value); }
        }

        protected override bool HasValue => this.Time.HasValue;

        protected override string FormatValue()
        {
            return this.Time.Value.ToString(this.DisplayStringFormat ?? @"hh\:mm", CultureInfo.CurrentCulture);
        }

        protected override View CreateSelector()
        {
            this.selector = new TimeSelectorView { Time = this.Time ?? this.MinimumTime };
            return this.selector;
        }

        protected override void Commit()
        {
            var time = this.selector?.Time;
            if (time.HasValue)
            {
                time = time.Value < this.MinimumTime ? this.MinimumTime : time.Value > this.MaximumTime ? this.MaximumTime : time.Value;
            }

            this.Time = time;
        }
    }
}
