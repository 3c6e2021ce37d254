// Stand-in for the controls' library (which cannot be had): how many data points or series a tap may select.
namespace Telerik.XamarinForms.Chart
{
    public enum ChartSelectionMode
    {
        None,
        Single,
        Multiple
    }
}
