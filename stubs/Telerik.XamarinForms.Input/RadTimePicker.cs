// Stand-in for the controls' library (which cannot be had): a picker for a time of day.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadTimePicker : RadMultiSpinnerPickerBase
    {
        public static readonly BindableProperty TimeProperty =
            BindableProperty.Create(nameof(Time), typeof(TimeSpan?), typeof(RadTimePicker), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadTimePicker)b).UpdateDisplay());

        private TimeSelectorView selector;

        public TimeSpan? Time
        {
            get { return (TimeSpan?)this.GetValue(TimeProperty); }
            set { this.SetValue(TimeProperty, value); }
        }

        protected override bool HasValue => this.Time.HasValue;

        protected override string FormatValue()
        {
            return DateTime.Today.Add(this.Time.Value).ToString(this.DisplayStringFormat ?? "t", CultureInfo.CurrentCulture);
        }

        protected override View CreateSelector()
        {
            // SpinnerFormat and the spinner styles are not passed to this selector, unlike the
            // library, whose time spinners follow them.
            this.selector = new TimeSelectorView { Time = this.Time ?? new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0) };
            return this.selector;
        }

        protected override void Commit()
        {
            this.Time = this.selector?.Time;
        }
    }
}
