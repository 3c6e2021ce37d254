// Stand-in for the controls' library (which cannot be had): an axis of a cartesian chart.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    /// <summary>
    /// Nothing reads these properties and no axis line, ticks or labels are drawn, unlike the
    /// library, which draws the axis with these settings.
    /// </summary>
    public abstract class Axis : Element
    {
        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(Axis), Color.Default);

        public static readonly BindableProperty LabelTextColorProperty =
            BindableProperty.Create(nameof(LabelTextColor), typeof(Color), typeof(Axis), Color.Default);

        public static readonly BindableProperty MajorTickThicknessProperty =
            BindableProperty.Create(nameof(MajorTickThickness), typeof(double), typeof(Axis));

        public static readonly BindableProperty MajorTickBackgroundColorProperty =
            BindableProperty.Create(nameof(MajorTickBackgroundColor), typeof(Color), typeof(Axis), Color.Default);

        public static readonly BindableProperty ShowLabelsProperty =
            BindableProperty.Create(nameof(ShowLabels), typeof(bool), typeof(Axis), true);

        public static readonly BindableProperty LabelFitModeProperty =
            BindableProperty.Create(nameof(LabelFitMode), typeof(AxisLabelFitMode), typeof(Axis));

        public static readonly BindableProperty LabelFormatProperty =
            BindableProperty.Create(nameof(LabelFormat), typeof(string), typeof(Axis));

        public static readonly BindableProperty PlotModeProperty =
            BindableProperty.Create(nameof(PlotMode), typeof(AxisPlotMode), typeof(Axis));

        public Color LineColor
        {
            get { return (Color)this.GetValue(LineColorProperty); }
            set { this.SetValue(LineColorProperty, value); }
        }

        public Color LabelTextColor
        {
            get { return (Color)this.GetValue(LabelTextColorProperty); }
            set { this.SetValue(LabelTextColorProperty, value); }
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
