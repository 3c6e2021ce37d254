/*
 * Describes one search hit, with an enum naming which field matched. Its display properties pair
 * each field's text with the searched-for part so a view can highlight it.
 */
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

        public string ResultTypeText
        {
            get
            {
                // The default branch covers ExampleDescription and any value outside the enum.
                switch (this.ResultType)
                {
                    case SearchResultType.ControlName:
                        return "Control name";
                    case SearchResultType.ControlDescription:
                        return "Control description";
                    case SearchResultType.ExampleName:
                        return "Example name";
                    default:
                        return "Example description";
                }
            }
        }

        /// <summary>
        /// Control must be set before these are read. Example may be null for a control-level hit,
        /// and then the example properties give null text.
        /// </summary>
        public string ControlDisplayName => this.Control.DisplayName;
        public string ExampleDisplayName => this.Example?.DisplayName;
        /// <summary>
        /// Each read builds a new HighlightedTextInfo that pairs the field's text with this
        /// result's searched-for part.
        /// </summary>
        public HighlightedTextInfo ControlName => this.Highlight(this.Control.DisplayName);
        public HighlightedTextInfo ControlDescription => this.Highlight(this.Control.Description);
        public HighlightedTextInfo ExampleName => this.Highlight(this.Example?.DisplayName);
        public HighlightedTextInfo ExampleDescription => this.Highlight(this.Example?.Description);

        /// <summary>
        /// This reads HighlightedTextInfo, so that property must be set before any of the highlight
        /// properties are bound.
        /// </summary>
        private HighlightedTextInfo Highlight(string text) =>
            new HighlightedTextInfo { Text = text, HighlightedText = this.HighlightedTextInfo.HighlightedText };
    }
}
