// Stand-in for the controls' library (which cannot be had): a chart with a horizontal and a vertical axis.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class RadCartesianChart : RadChartBase
    {
        public static readonly BindableProperty HorizontalAxisProperty =
            BindableProperty.Create(nameof(HorizontalAxis), typeof(CartesianAxis), typeof(RadCartesianChart));

        public static readonly BindableProperty VerticalAxisProperty =
            BindableProperty.Create(nameof(VerticalAxis), typeof(CartesianAxis), typeof(RadCartesianChart));

        public static readonly BindableProperty GridProperty =
            BindableProperty.Create(nameof(Grid), typeof(CartesianChartGrid), typeof(RadCartesianChart));

        public CartesianAxis HorizontalAxis
        {
            get { return (CartesianAxis)this.GetValue(HorizontalAxisProperty); }
            set { this.SetValue(HorizontalAxisProperty, value); }
        }

        public CartesianAxis VerticalAxis
        {
            get { return (CartesianAxis)this.GetValue(VerticalAxisProperty); }
            set { this.SetValue(VerticalAxisProperty, value); }
        }

        public CartesianChartGrid Grid
        {
            get { return (CartesianChartGrid)this.GetValue(GridProperty); }
            set { this.SetValue(GridProperty, value); }
        }
    }
}
