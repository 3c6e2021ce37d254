// Stand-in for the controls' library (which cannot be had): the grid lines of a cartesian chart.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    /// <summary>
    /// Nothing reads these properties and no grid lines are drawn, unlike the library, which draws
    /// them with these settings.
    /// </summary>
    public class CartesianChartGrid : Element
    {
        public static readonly BindableProperty MajorLinesVisibilityProperty =
            BindableProperty.Create(nameof(MajorLinesVisibility), typeof(GridLineVisibility), typeof(CartesianChartGrid));

        public static readonly BindableProperty MajorLineThicknessProperty =
            BindableProperty.Create(nameof(MajorLineThickness), typeof(double), typeof(CartesianChartGrid));

        public static readonly BindableProperty MajorLineColorProperty =
            BindableProperty.Create(nameof(MajorLineColor), typeof(Color), typeof(CartesianChartGrid), Color.Default);

        public GridLineVisibility MajorLinesVisibility
        {
            get { return (GridLineVisibility)this.GetValue(MajorLinesVisibilityProperty); }
            set { this.SetValue(MajorLinesVisibilityProperty, value); }
        }

        public double MajorLineThickness
        {
            get { return (double)this.GetValue(MajorLineThicknessProperty); }
            set { this.SetValue(MajorLineThicknessProperty, value); }
        }

        public Color MajorLineColor
        {
            get { return (Color)this.GetValue(MajorLineColorProperty); }
            set { this.SetValue(MajorLineColorProperty, value); }
        }
    }
}
