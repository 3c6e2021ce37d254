// Stand-in for the controls' library (which cannot be had): the ranges of a gauge and where they are drawn.
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    [ContentProperty(nameof(Ranges))]
    public class GaugeRangesDefinition : Element
    {
        public static readonly BindableProperty OffsetProperty =
            BindableProperty.Create(nameof(Offset), typeof(double), typeof(GaugeRangesDefinition));

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(GaugeElementPosition), typeof(GaugeRangesDefinition));

        public static readonly BindableProperty StartThicknessProperty =
            BindableProperty.Create(nameof(StartThickness), typeof(double), typeof(GaugeRangesDefinition));

        public static readonly BindableProperty EndThicknessProperty =
            BindableProperty.Create(nameof(EndThickness), typeof(double), typeof(GaugeRangesDefinition));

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

        public ObservableCollection<GaugeRangeBase> Ranges { get; } = new ObservableCollection<GaugeRangeBase>();
    }
}
