// Stand-in for the controls' library (which cannot be had): where a gauge element sits across the axis.
namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public enum GaugeElementPosition
    {
        Start,
        Center,
        End
    }
}
