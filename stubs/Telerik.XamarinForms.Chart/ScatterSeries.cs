// Stand-in for the controls' library (which cannot be had): a series whose points have an X and a Y value.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public abstract class ScatterSeries : ChartSeries
    {
        public static readonly BindableProperty XValueBindingProperty =
            BindableProperty.Create(nameof(XValueBinding), typeof(DataPointBinding), typeof(ScatterSeries));

        public static readonly BindableProperty YValueBindingProperty =
            BindableProperty.Create(nameof(YValueBinding), typeof(DataPointBinding), typeof(ScatterSeries));

        public DataPointBinding XValueBinding
        {
            get { return (DataPointBinding)this.GetValue(XValueBindingProperty); }
            set { this.SetValue(XValueBindingProperty, value); }
        }

        public DataPointBinding YValueBinding
        {
            get { return (DataPointBinding)this.GetValue(YValueBindingProperty); }
            set { this.SetValue(YValueBindingProperty, value); }
        }
    }
}
