// Stand-in for the controls' library (which cannot be had): the shape of a bar indicator's ends.
namespace Telerik.XamarinForms.DataVisualization.Gauges
{
    public enum GaugeBarIndicatorCap
    {
        Flat,
        Oval,
        ConcaveOval
    }
}
