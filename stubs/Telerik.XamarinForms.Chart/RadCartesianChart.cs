// Stand-in for the controls' library (which cannot be had): a chart with a horizontal and a vertical axis.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class RadCartesianChart : RadChartBase
    {
        public static readonly BindableProperty HorizontalAxisProperty =
            BindableProperty.Create(nameof(HorizontalAxis), typeof(Axis), typeof(RadCartesianChart));

        public static readonly BindableProperty VerticalAxisProperty =
            BindableProperty.Create(nameof(VerticalAxis), typeof(Axis), typeof(RadCartesianChart));

        public static readonly BindableProperty GridProperty =
            BindableProperty.Create(nameof(Grid), typeof(CartesianChartGrid), typeof(RadCartesianChart));

        public Axis HorizontalAxis
        {
            get { return (Axis)this.GetValue(HorizontalAxisProperty); }
            set { this.SetValue(HorizontalAxisProperty, value); }
        }

        public Axis VerticalAxis
        {
            get { return (Axis)this.GetValue(VerticalAxisProperty); }
            set { this.SetValue(VerticalAxisProperty, value); }
        }

        public CartesianChartGrid Grid
        {
            get { return (CartesianChartGrid)this.GetValue(GridProperty); }
            set { this.SetValue(GridProperty, value); }
        }
    }
}
