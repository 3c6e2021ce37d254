// Stand-in for the controls' library (which cannot be had): a series drawn as slices of a pie, one per item, each with its legend title.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class PieSeries : ChartSeries
    {
        public static readonly BindableProperty ValueBindingProperty =
            BindableProperty.Create(nameof(ValueBinding), typeof(DataPointBinding), typeof(PieSeries));

        public static readonly BindableProperty LegendTitleBindingProperty =
            BindableProperty.Create(nameof(LegendTitleBinding), typeof(DataPointBinding), typeof(PieSeries));

        public static readonly BindableProperty RadiusFactorProperty =
            BindableProperty.Create(nameof(RadiusFactor), typeof(double), typeof(PieSeries), 1d);

        public DataPointBinding ValueBinding
        {
            get { return (DataPointBinding)this.GetValue(ValueBindingProperty); }
            set { this.SetValue(ValueBindingProperty, value); }
        }

        public DataPointBinding LegendTitleBinding
        {
            get { return (DataPointBinding)this.GetValue(LegendTitleBindingProperty); }
            set { this.SetValue(LegendTitleBindingProperty, value); }
        }

        public double RadiusFactor
        {
            get { return (double)this.GetValue(RadiusFactorProperty); }
            set { this.SetValue(RadiusFactorProperty, value); }
        }
    }
}
