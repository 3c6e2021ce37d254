// Stand-in for the controls' library (which cannot be had): where an axis plots its points: between or on its ticks.
namespace Telerik.XamarinForms.Chart
{
    public enum AxisPlotMode
    {
        BetweenTicks,
        OnTicks,
        OnTicksPadded
    }
}
