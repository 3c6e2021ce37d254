// Stand-in for the controls' library (which cannot be had): a stretch of a gauge's scale.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public abstract class GaugeRangeBase : Element
    {
        public static readonly BindableProperty FromProperty =
            BindableProperty.Create(nameof(From), typeof(double), typeof(GaugeRangeBase));

        public static readonly BindableProperty ToProperty =
            BindableProperty.Create(nameof(To), typeof(double), typeof(GaugeRangeBase));

        public double From
        {
            get { return (double)this.GetValue(FromProperty); }
            set { this.SetValue(FromProperty, value); }
        }

        public double To
        {
            get { return (double)this.GetValue(ToProperty); }
            set { this.SetValue(ToProperty, value); }
        }
    }
}
