// Stand-in for the controls' library (which cannot be had): how an editable combo box matches
// the typed text against its items.
namespace Telerik.XamarinForms.Input
{
    public enum SearchMode
    {
        StartsWith,
        StartsWithCaseSensitive,
        Contains,
        ContainsCaseSensitive
    }
}
