// Stand-in for the controls' library (which cannot be had): a gauge: a scale, its ranges and its indicators. It draws nothing: its indicators are its children, so the phone's stand-in shows their values.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    /// <summary>
    /// Holds a gauge's axis, ranges and indicators as settable values but draws nothing, since
    /// LayoutChildren is empty, unlike Telerik's gauge, which renders its scale and indicators.
    /// </summary>
    public abstract class RadGaugeBase : Layout<View>
    {
        public static readonly BindableProperty AxisProperty =
            BindableProperty.Create(nameof(Axis), typeof(GaugeLinearAxis), typeof(RadGaugeBase));

        public static readonly BindableProperty RangesProperty =
            BindableProperty.Create(nameof(Ranges), typeof(GaugeRangesDefinition), typeof(RadGaugeBase));

        public GaugeLinearAxis Axis
        {
            get { return (GaugeLinearAxis)this.GetValue(AxisProperty); }
            set { this.SetValue(AxisProperty, value); }
        }

        public GaugeRangesDefinition Ranges
        {
            get { return (GaugeRangesDefinition)this.GetValue(RangesProperty); }
            set { this.SetValue(RangesProperty, value); }
        }

        public RadGaugeBase()
        {
            this.Indicators = new ObservableCollection<GaugeIndicator>();
            this.Indicators.CollectionChanged += this.OnIndicatorsChanged;
        }

        public ObservableCollection<GaugeIndicator> Indicators { get; }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }

        private void OnIndicatorsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Children.Clear();
            foreach (var indicator in this.Indicators)
            {
                this.Children.Add(indicator);
            }
        }
    }
}
