// Stand-in for the controls' library (which cannot be had): the scale of a gauge, from its minimum to its maximum.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public class GaugeLinearAxis : Element
    {
        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(double), typeof(GaugeLinearAxis));

        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(nameof(Maximum), typeof(double), typeof(GaugeLinearAxis), 100d);

        public static readonly BindableProperty StepProperty =
            BindableProperty.Create(nameof(Step), typeof(double), typeof(GaugeLinearAxis));

        public static readonly BindableProperty IsInverseProperty =
            BindableProperty.Create(nameof(IsInverse), typeof(bool), typeof(GaugeLinearAxis));

        public static readonly BindableProperty ShowLabelsProperty =
            BindableProperty.Create(nameof(ShowLabels), typeof(bool), typeof(GaugeLinearAxis), true);

        public static readonly BindableProperty LabelIntervalProperty =
            BindableProperty.Create(nameof(LabelInterval), typeof(int), typeof(GaugeLinearAxis), 1);

        public static readonly BindableProperty LabelOffsetProperty =
            BindableProperty.Create(nameof(LabelOffset), typeof(double), typeof(GaugeLinearAxis));

        public static readonly BindableProperty LabelPositionProperty =
            BindableProperty.Create(nameof(LabelPosition), typeof(GaugeElementPosition), typeof(GaugeLinearAxis));

        public static readonly BindableProperty StrokeProperty =
            BindableProperty.Create(nameof(Stroke), typeof(Color), typeof(GaugeLinearAxis), Color.Default);

        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(GaugeLinearAxis), 1d);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(GaugeLinearAxis), Color.Default);

        public static readonly BindableProperty TickLengthProperty =
            BindableProperty.Create(nameof(TickLength), typeof(double), typeof(GaugeLinearAxis));

        public static readonly BindableProperty TickOffsetProperty =
            BindableProperty.Create(nameof(TickOffset), typeof(double), typeof(GaugeLinearAxis));

        public static readonly BindableProperty TickPositionProperty =
            BindableProperty.Create(nameof(TickPosition), typeof(GaugeElementPosition), typeof(GaugeLinearAxis));

        public static readonly BindableProperty TickThicknessProperty =
            BindableProperty.Create(nameof(TickThickness), typeof(double), typeof(GaugeLinearAxis), 1d);

        public double Minimum
        {
            get { return (double)this.GetValue(MinimumProperty); }
            set { this.SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double)this.GetValue(MaximumProperty); }
            set { this.SetValue(MaximumProperty, value); }
        }

        public double Step
        {
            get { return (double)this.GetValue(StepProperty); }
            set { this.SetValue(StepProperty, value); }
        }

        public bool IsInverse
        {
            get { return (bool)this.GetValue(IsInverseProperty); }
            set { this.SetValue(IsInverseProperty, value); }
        }

        public bool ShowLabels
        {
            get { return (bool)this.GetValue(ShowLabelsProperty); }
            set { this.SetValue(ShowLabelsProperty, value); }
        }

        public int LabelInterval
        {
            get { return (int)this.GetValue(LabelIntervalProperty); }
            set { this.SetValue(LabelIntervalProperty, value); }
        }

        public double LabelOffset
        {
            get { return (double)this.GetValue(LabelOffsetProperty); }
            set { this.SetValue(LabelOffsetProperty, value); }
        }

        public GaugeElementPosition LabelPosition
        {
            get { return (GaugeElementPosition)this.GetValue(LabelPositionProperty); }
            set { this.SetValue(LabelPositionProperty, value); }
        }

        public Color Stroke
        {
            get { return (Color)this.GetValue(StrokeProperty); }
            set { this.SetValue(StrokeProperty, value); }
        }

        public double StrokeThickness
        {
            get { return (double)this.GetValue(StrokeThicknessProperty); }
            set { this.SetValue(StrokeThicknessProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)this.GetValue(TextColorProperty); }
            set { this.SetValue(TextColorProperty, value); }
        }

        public double TickLength
        {
            get { return (double)this.GetValue(TickLengthProperty); }
            set { this.SetValue(TickLengthProperty, value); }
        }

        public double TickOffset
        {
            get { return (double)this.GetValue(TickOffsetProperty); }
            set { this.SetValue(TickOffsetProperty, value); }
        }

        public GaugeElementPosition TickPosition
        {
            get { return (GaugeElementPosition)this.GetValue(TickPositionProperty); }
            set { this.SetValue(TickPositionProperty, value); }
        }

        public double TickThickness
        {
            get { return (double)this.GetValue(TickThicknessProperty); }
            set { this.SetValue(TickThicknessProperty, value); }
        }
    }
}
