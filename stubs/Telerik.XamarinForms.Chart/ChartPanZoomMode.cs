// Stand-in for the controls' library (which cannot be had): the directions a chart pans and zooms in.
namespace Telerik.XamarinForms.Chart
{
    public enum ChartPanZoomMode
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}
