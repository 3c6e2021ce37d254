// Stand-in for the controls' library (which cannot be had): a financial series whose points have a category and open, high, low and close prices.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public abstract class OhlcSeriesBase : ChartSeries
    {
        public static readonly BindableProperty CategoryBindingProperty =
            BindableProperty.Create(nameof(CategoryBinding), typeof(DataPointBinding), typeof(OhlcSeriesBase));

        public static readonly BindableProperty OpenBindingProperty =
            BindableProperty.Create(nameof(OpenBinding), typeof(DataPointBinding), typeof(OhlcSeriesBase));

        public static readonly BindableProperty HighBindingProperty =
            BindableProperty.Create(nameof(HighBinding), typeof(DataPointBinding), typeof(OhlcSeriesBase));

        public static readonly BindableProperty LowBindingProperty =
            BindableProperty.Create(nameof(LowBinding), typeof(DataPointBinding), typeof(OhlcSeriesBase));

        public static readonly BindableProperty CloseBindingProperty =
            BindableProperty.Create(nameof(CloseBinding), typeof(DataPointBinding), typeof(OhlcSeriesBase));

        public DataPointBinding CategoryBinding
        {
            get { return (DataPointBinding)this.GetValue(CategoryBindingProperty); }
            set { this.SetValue(CategoryBindingProperty, value); }
        }

        public DataPointBinding OpenBinding
        {
            get { return (DataPointBinding)this.GetValue(OpenBindingProperty); }
            set { this.SetValue(OpenBindingProperty, value); }
        }

        public DataPointBinding HighBinding
        {
            get { return (DataPointBinding)this.GetValue(HighBindingProperty); }
            set { this.SetValue(HighBindingProperty, value); }
        }

        public DataPointBinding LowBinding
        {
            get { return (DataPointBinding)this.GetValue(LowBindingProperty); }
            set { this.SetValue(LowBindingProperty, value); }
        }

        public DataPointBinding CloseBinding
        {
            get { return (DataPointBinding)this.GetValue(CloseBindingProperty); }
            set { this.SetValue(CloseBindingProperty, value); }
        }
    }
}
