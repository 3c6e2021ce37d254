// Stand-in for the controls' library (which cannot be had): what a progress bar's label shows.
namespace Telerik.XamarinForms.Primitives.ProgressBar
{
    public enum ValueDisplayMode
    {
        Percent,
        Value,
        Text,
        None
    }
}
