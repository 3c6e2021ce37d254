// Stand-in for the controls' library (which cannot be had): a text written at its value.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public class GaugeTextIndicator : GaugeIndicator
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(GaugeTextIndicator));

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(GaugeTextIndicator));

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(GaugeTextIndicator), Color.Default);

        public static readonly BindableProperty TextMarginProperty =
            BindableProperty.Create(nameof(TextMargin), typeof(double), typeof(GaugeTextIndicator));

        public static readonly BindableProperty HorizontalTextPlacementProperty =
            BindableProperty.Create(nameof(HorizontalTextPlacement), typeof(GaugeTextHorizontalPlacement), typeof(GaugeTextIndicator));

        public static readonly BindableProperty VerticalTextPlacementProperty =
            BindableProperty.Create(nameof(VerticalTextPlacement), typeof(GaugeTextVerticalPlacement), typeof(GaugeTextIndicator));

        public double Value
        {
            get { return (double)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)this.GetValue(TextColorProperty); }
            set { this.SetValue(TextColorProperty, value); }
        }

        public double TextMargin
        {
            get { return (double)this.GetValue(TextMarginProperty); }
            set { this.SetValue(TextMarginProperty, value); }
        }

        public GaugeTextHorizontalPlacement HorizontalTextPlacement
        {
            get { return (GaugeTextHorizontalPlacement)this.GetValue(HorizontalTextPlacementProperty); }
            set { this.SetValue(HorizontalTextPlacementProperty, value); }
        }

        public GaugeTextVerticalPlacement VerticalTextPlacement
        {
            get { return (GaugeTextVerticalPlacement)this.GetValue(VerticalTextPlacementProperty); }
            set { this.SetValue(VerticalTextPlacementProperty, value); }
        }
    }
}
