// Stand-in for the controls' library (which cannot be had): a stretch of a gauge's scale in a gradient.
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    [ContentProperty(nameof(GradientStops))]
    public class GaugeGradientRange : GaugeRangeBase
    {
        public static readonly BindableProperty IsOffsetRelativeProperty =
            BindableProperty.Create(nameof(IsOffsetRelative), typeof(bool), typeof(GaugeGradientRange));

        public bool IsOffsetRelative
        {
            get { return (bool)this.GetValue(IsOffsetRelativeProperty); }
            set { this.SetValue(IsOffsetRelativeProperty, value); }
        }

        public ObservableCollection<RadGradientStop> GradientStops { get; } = new ObservableCollection<RadGradientStop>();
    }
}
