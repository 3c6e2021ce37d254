// Stand-in for the controls' library (which cannot be had): an axis of a cartesian chart.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public abstract class CartesianAxis : Element
    {
        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(CartesianAxis), Color.Default);

        public static readonly BindableProperty MajorTickThicknessProperty =
            BindableProperty.Create(nameof(MajorTickThickness), typeof(double), typeof(CartesianAxis));

        public static readonly BindableProperty MajorTickBackgroundColorProperty =
            BindableProperty.Create(nameof(MajorTickBackgroundColor), typeof(Color), typeof(CartesianAxis), Color.Default);

        public static readonly BindableProperty ShowLabelsProperty =
            BindableProperty.Create(nameof(ShowLabels), typeof(bool), typeof(CartesianAxis), true);

        public static readonly BindableProperty LabelFitModeProperty =
            BindableProperty.Create(nameof(LabelFitMode), typeof(AxisLabelFitMode), typeof(CartesianAxis));

        public static readonly BindableProperty LabelFormatProperty =
            BindableProperty.Create(nameof(LabelFormat), typeof(string), typeof(CartesianAxis));

        public static readonly BindableProperty PlotModeProperty =
            BindableProperty.Create(nameof(PlotMode), typeof(AxisPlotMode), typeof(CartesianAxis));

        public Color LineColor
        {
            get { return (Color)this.GetValue(LineColorProperty); }
            set { this.SetValue(LineColorProperty, value); }
        }

        public double MajorTickThickness
        {
            get { return (double)this.GetValue(MajorTickThicknessProperty); }
            set { this.SetValue(MajorTickThicknessProperty, value); }
        }

        public Color MajorTickBackgroundColor
        {
            get { return (Color)this.GetValue(MajorTickBackgroundColorProperty); }
            set { this.SetValue(MajorTickBackgroundColorProperty, value); }
        }

        public bool ShowLabels
        {
            get { return (bool)this.GetValue(ShowLabelsProperty); }
            set { this.SetValue(ShowLabelsProperty, value); }
        }

        public AxisLabelFitMode LabelFitMode
        {
            get { return (AxisLabelFitMode)this.GetValue(LabelFitModeProperty); }
            set { this.SetValue(LabelFitModeProperty, value); }
        }

        public string LabelFormat
        {
            get { return (string)this.GetValue(LabelFormatProperty); }
            set { this.SetValue(LabelFormatProperty, value); }
        }

        public AxisPlotMode PlotMode
        {
            get { return (AxisPlotMode)this.GetValue(PlotModeProperty); }
            set { this.SetValue(PlotModeProperty, value); }
        }
    }
}
