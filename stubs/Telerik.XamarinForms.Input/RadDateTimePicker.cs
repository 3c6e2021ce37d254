// Stand-in for the controls' library (which cannot be had): a picker for a date and a time (its
// popup has date and time tabs, styled by TabStripStyle and TabStripItemStyle).
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadDateTimePicker : RadDatePicker
    {
        public static readonly BindableProperty TabStripStyleProperty =
            BindableProperty.Create(nameof(TabStripStyle), typeof(Style), typeof(RadDateTimePicker));

        public static readonly BindableProperty TabStripItemStyleProperty =
            BindableProperty.Create(nameof(TabStripItemStyle), typeof(Style), typeof(RadDateTimePicker));

        public Style TabStripStyle
        {
            get { return (Style)this.GetValue(TabStripStyleProperty); }
            set { this.SetValue(TabStripStyleProperty, value); }
        }

        public Style TabStripItemStyle
        {
            get { return (Style)this.GetValue(TabStripItemStyleProperty); }
            set { this.SetValue(TabStripItemStyleProperty, value); }
        }

        protected override string DefaultFormat => "g";
    }
}
