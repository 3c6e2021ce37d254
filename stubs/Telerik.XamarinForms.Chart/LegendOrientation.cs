// Stand-in for the controls' library (which cannot be had): how a legend lines up its items.
namespace Telerik.XamarinForms.Chart
{
    public enum LegendOrientation
    {
        Horizontal,
        Vertical
    }
}
