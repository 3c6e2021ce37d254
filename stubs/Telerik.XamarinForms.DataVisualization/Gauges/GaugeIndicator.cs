// Stand-in for the controls' library (which cannot be had): a mark on a gauge's scale. It draws nothing; the phone's stand-in shows its value.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    /// <summary>
    /// Values set on these properties, and on those of every subclass, are only stored, because no
    /// property here has a change callback; the library's indicators are drawn on the gauge and
    /// redraw when such values change.
    /// </summary>
    public abstract class GaugeIndicator : View
    {
        public static readonly BindableProperty OffsetProperty =
            BindableProperty.Create(nameof(Offset), typeof(double), typeof(GaugeIndicator));

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(GaugeElementPosition), typeof(GaugeIndicator));

        public static readonly BindableProperty IsOffsetRelativeProperty =
            BindableProperty.Create(nameof(IsOffsetRelative), typeof(bool), typeof(GaugeIndicator));

        public static readonly BindableProperty FillProperty =
            BindableProperty.Create(nameof(Fill), typeof(Color), typeof(GaugeIndicator), Color.Default);

        public static readonly BindableProperty AnimationSettingsProperty =
            BindableProperty.Create(nameof(AnimationSettings), typeof(AnimationSettings), typeof(GaugeIndicator));

        public double Offset
        {
            get { return (double)this.GetValue(OffsetProperty); }
            set { this.SetValue(OffsetProperty, value); }
        }

        public GaugeElementPosition Position
        {
            get { return (GaugeElementPosition)this.GetValue(PositionProperty); }
            set { this.SetValue(PositionProperty, value); }
        }

        public bool IsOffsetRelative
        {
            get { return (bool)this.GetValue(IsOffsetRelativeProperty); }
            set { this.SetValue(IsOffsetRelativeProperty, value); }
        }

        public Color Fill
        {
            get { return (Color)this.GetValue(FillProperty); }
            set { this.SetValue(FillProperty, value); }
        }

        public AnimationSettings AnimationSettings
        {
            get { return (AnimationSettings)this.GetValue(AnimationSettingsProperty); }
            set { this.SetValue(AnimationSettingsProperty, value); }
        }
    }
}
