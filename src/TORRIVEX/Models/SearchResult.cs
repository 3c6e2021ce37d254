namespace TORRIVEX.Models
{
    public enum SearchResultType
    {
        ControlName,
        ControlDescription,
        ExampleName,
        ExampleDescription
    }

    /// <summary>
    /// One match of a search: the control or example, and what of it matched.
    /// </summary>
    public class SearchResult
    {
        public Control Control { get; set; }
        public Example Example { get; set; }
        public SearchResultType ResultType { get; set; }
        public HighlightedTextInfo HighlightedTextInfo { get; set; }
    }
}
