// Stand-in for the controls' library (which cannot be had): how an auto-complete view matches
// the typed text, shows what was chosen, and offers what matches.
namespace Telerik.XamarinForms.Input.AutoComplete
{
    public enum CompletionMode
    {
        StartsWith,
        Contains
    }

    public enum SuggestionsDisplayMode
    {
        Plain,
        Tokens
    }

    public enum SuggestMode
    {
        SuggestAppend,
        Suggest,
        Append
    }
}
