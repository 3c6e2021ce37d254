// Stand-in for the controls' library (which cannot be had): a gauge whose scale is an arc.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    /// <summary>
    /// Stores the arc's start angle, sweep (default 180) and radius factor but draws no arc from
    /// them, unlike Telerik's radial gauge, which renders that arc.
    /// </summary>
    public class RadRadialGauge : RadGaugeBase
    {
        public static readonly BindableProperty StartAngleProperty =
            BindableProperty.Create(nameof(StartAngle), typeof(double), typeof(RadRadialGauge));

        public static readonly BindableProperty SweepAngleProperty =
            BindableProperty.Create(nameof(SweepAngle), typeof(double), typeof(RadRadialGauge), 180d);

        public static readonly BindableProperty AxisRadiusFactorProperty =
            BindableProperty.Create(nameof(AxisRadiusFactor), typeof(double), typeof(RadRadialGauge), 1d);

        public double StartAngle
        {
            get { return (double)this.GetValue(StartAngleProperty); }
            set { this.SetValue(StartAngleProperty, value); }
        }

        public double SweepAngle
        {
            get { return (double)this.GetValue(SweepAngleProperty); }
            set { this.SetValue(SweepAngleProperty, value); }
        }

        public double AxisRadiusFactor
        {
            get { return (double)this.GetValue(AxisRadiusFactorProperty); }
            set { this.SetValue(AxisRadiusFactorProperty, value); }
        }
    }
}
