// Stand-in for the controls' library (which cannot be had): a picker for a date. Its popup starts
// on the date it holds, else on DefaultHighlightedDate, kept between MinimumDate and MaximumDate.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadDatePicker : RadMultiSpinnerPickerBase
    {
        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(RadDatePicker), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadDatePicker)b).UpdateDisplay());

        public static readonly BindableProperty MinimumDateProperty =
            BindableProperty.Create(nameof(MinimumDate), typeof(DateTime), typeof(RadDatePicker), DateTime.MinValue);

        public static readonly BindableProperty MaximumDateProperty =
            BindableProperty.Create(nameof(MaximumDate), typeof(DateTime), typeof(RadDatePicker), DateTime.MaxValue);

        public static readonly BindableProperty DefaultHighlightedDateProperty =
            BindableProperty.Create(nameof(DefaultHighlightedDate), typeof(DateTime), typeof(RadDatePicker), defaultValueCreator: b => DateTime.Today);

        private DateSelectorView selector;

        public DateTime? Date
        {
            get { return (DateTime?)this.GetValue(DateProperty); }
            set { this.SetValue(DateProperty, value); }
        }

        public DateTime MinimumDate
        {
            get { return (DateTime)this.GetValue(MinimumDateProperty); }
            set { this.SetValue(MinimumDateProperty, value); }
        }

        public DateTime MaximumDate
        {
            get { return (DateTime)this.GetValue(MaximumDateProperty); }
            set { this.SetValue(MaximumDateProperty, value); }
        }

        public DateTime DefaultHighlightedDate
        {
            get { return (DateTime)this.GetValue(DefaultHighlightedDateProperty); }
            set { this.SetValue(DefaultHighlightedDateProperty, value); }
        }

        protected override bool HasValue => this.Date.HasValue;

        protected virtual string DefaultFormat => "d";

        protected override string FormatValue()
        {
            return this.Date.Value.ToString(this.DisplayStringFormat ?? this.DefaultFormat, CultureInfo.CurrentCulture);
        }

        protected override View CreateSelector()
        {
            this.selector = new DateSelectorView { Date = this.Date ?? this.DefaultHighlightedDate };
            return this.selector;
        }

        protected override void Commit()
        {
            var date = this.selector?.Date;
            if (date.HasValue)
            {
                date = date.Value < this.MinimumDate ? this.MinimumDate : date.Value > this.MaximumDate ? this.MaximumDate : date.Value;
            }

            this.Date = date;
        }
    }
}
