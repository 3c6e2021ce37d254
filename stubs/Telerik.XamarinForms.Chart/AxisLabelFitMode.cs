// Stand-in for the controls' library (which cannot be had): how an axis fits labels that overlap.
namespace Telerik.XamarinForms.Chart
{
    public enum AxisLabelFitMode
    {
        None,
        MultiLine,
        Rotate
    }
}
