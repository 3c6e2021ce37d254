// Stand-in for the controls' library (which cannot be had): a bar from one value of the scale to another.
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public class GaugeRangeBarIndicator : GaugeIndicator
    {
        public static readonly BindableProperty FromProperty =
            BindableProperty.Create(nameof(From), typeof(double), typeof(GaugeRangeBarIndicator));

        public static readonly BindableProperty ToProperty =
            BindableProperty.Create(nameof(To), typeof(double), typeof(GaugeRangeBarIndicator));

        public static readonly BindableProperty FromThicknessProperty =
            BindableProperty.Create(nameof(FromThickness), typeof(double), typeof(GaugeRangeBarIndicator));

        public static readonly BindableProperty ToThicknessProperty =
            BindableProperty.Create(nameof(ToThickness), typeof(double), typeof(GaugeRangeBarIndicator));

        public static readonly BindableProperty FromCapProperty =
            BindableProperty.Create(nameof(FromCap), typeof(GaugeBarIndicatorCap), typeof(GaugeRangeBarIndicator));

        public static readonly BindableProperty ToCapProperty =
            BindableProperty.Create(nameof(ToCap), typeof(GaugeBarIndicatorCap), typeof(GaugeRangeBarIndicator));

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

        public double FromThickness
        {
            get { return (double)this.GetValue(FromThicknessProperty); }
            set { this.SetValue(FromThicknessProperty, value); }
        }

        public double ToThickness
        {
            get { return (double)this.GetValue(ToThicknessProperty); }
            set { this.SetValue(ToThicknessProperty, value); }
        }

        public GaugeBarIndicatorCap FromCap
        {
            get { return (GaugeBarIndicatorCap)this.GetValue(FromCapProperty); }
            set { this.SetValue(FromCapProperty, value); }
        }

        public GaugeBarIndicatorCap ToCap
        {
            get { return (GaugeBarIndicatorCap)this.GetValue(ToCapProperty); }
            set { this.SetValue(ToCapProperty, value); }
        }

        /// <summary>
        /// Stops added here are kept but never read, so nothing is painted with them; the library
        /// fills the bar between From and To with these gradient stops.
        /// </summary>
        public ObservableCollection<RadGradientStop> GradientStops { get; } = new ObservableCollection<RadGradientStop>();
    }
}
