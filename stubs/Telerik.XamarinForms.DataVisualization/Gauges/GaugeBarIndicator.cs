// Stand-in for the controls' library (which cannot be had): a bar from the scale's start to its value.
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public class GaugeBarIndicator : GaugeIndicator
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(GaugeBarIndicator));

        public static readonly BindableProperty StartThicknessProperty =
            BindableProperty.Create(nameof(StartThickness), typeof(double), typeof(GaugeBarIndicator));

        public static readonly BindableProperty EndThicknessProperty =
            BindableProperty.Create(nameof(EndThickness), typeof(double), typeof(GaugeBarIndicator));

        public static readonly BindableProperty StartCapProperty =
            BindableProperty.Create(nameof(StartCap), typeof(GaugeBarIndicatorCap), typeof(GaugeBarIndicator));

        public static readonly BindableProperty EndCapProperty =
            BindableProperty.Create(nameof(EndCap), typeof(GaugeBarIndicatorCap), typeof(GaugeBarIndicator));

        public double Value
        {
            get { return (double)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public double StartThickness
        {
            get { return (double)this.GetValue(StartThicknessProperty); }
            set { this.SetValue(StartThicknessProperty, value); }
        }

        public double EndThickness
        {
            get { return (double)this.GetValue(EndThicknessProperty); }
            set { this.SetValue(EndThicknessProperty, value); }
        }

        public GaugeBarIndicatorCap StartCap
        {
            get { return (GaugeBarIndicatorCap)this.GetValue(StartCapProperty); }
            set { this.SetValue(StartCapProperty, value); }
        }

        public GaugeBarIndicatorCap EndCap
        {
            get { return (GaugeBarIndicatorCap)this.GetValue(EndCapProperty); }
            set { this.SetValue(EndCapProperty, value); }
        }

        /// <summary>
        /// Stops added here are kept but never read, so nothing is painted with them; the library
        /// fills the bar with these gradient stops.
        /// </summary>
        public ObservableCollection<RadGradientStop> GradientStops { get; } = new ObservableCollection<RadGradientStop>();
    }
}
