// Stand-in for the controls' library (which cannot be had): where a text indicator sits above or below its value.
namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public enum GaugeTextVerticalPlacement
    {
        Top,
        Center,
        Bottom
    }
}
