// Stand-in for the controls' library (which cannot be had): where a text indicator sits beside its value.
namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public enum GaugeTextHorizontalPlacement
    {
        Left,
        Center,
        Right
    }
}
