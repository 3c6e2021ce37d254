// Stand-in for the controls' library (which cannot be had): a pie series with a hole in its middle.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class DonutSeries : PieSeries
    {
        public static readonly BindableProperty InnerRadiusFactorProperty =
            BindableProperty.Create(nameof(InnerRadiusFactor), typeof(double), typeof(DonutSeries), 0.5d);

        public double InnerRadiusFactor
        {
            get { return (double)this.GetValue(InnerRadiusFactorProperty); }
            set { this.SetValue(InnerRadiusFactorProperty, value); }
        }
    }
}
