// Stand-in for the controls' library (which cannot be had): a picker whose popup selects its value
// on spinners (date, time, time span). It holds the spinners' styles and format.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public abstract class RadMultiSpinnerPickerBase : RadPickerBase
    {
        public static readonly BindableProperty SpinnerStyleProperty =
            BindableProperty.Create(nameof(SpinnerStyle), typeof(Style), typeof(RadMultiSpinnerPickerBase));

        public static readonly BindableProperty SpinnerHeaderStyleProperty =
            BindableProperty.Create(nameof(SpinnerHeaderStyle), typeof(Style), typeof(RadMultiSpinnerPickerBase));

        public static readonly BindableProperty SpinnerFormatProperty =
            BindableProperty.Create(nameof(SpinnerFormat), typeof(string), typeof(RadMultiSpinnerPickerBase));

        public static readonly BindableProperty DisplayLabelStyleProperty =
            BindableProperty.Create(nameof(DisplayLabelStyle), typeof(Style), typeof(RadMultiSpinnerPickerBase));

        public Style DisplayLabelStyle
        {
            get { return (Style)this.GetValue(DisplayLabelStyleProperty); }
            set { this.SetValue(DisplayLabelStyleProperty, value); }
        }

        public Style SpinnerStyle
        {
            get { return (Style)this.GetValue(SpinnerStyleProperty); }
            set { this.SetValue(SpinnerStyleProperty, value); }
        }

        public Style SpinnerHeaderStyle
        {
            get { return (Style)this.GetValue(SpinnerHeaderStyleProperty); }
            set { this.SetValue(SpinnerHeaderStyleProperty, value); }
        }

        public string SpinnerFormat
        {
            get { return (string)this.GetValue(SpinnerFormatProperty); }
            set { this.SetValue(SpinnerFormatProperty, value); }
        }
    }
}
