// Stand-in for the controls' library (which cannot be had): how series that share categories are put together.
namespace Telerik.XamarinForms.Chart
{
    public enum SeriesCombineMode
    {
        None,
        Cluster,
        Stack,
        Stack100
    }
}
