/*
 * Keeps a search over the catalogue in step with the typed text. Each change of SearchText reruns
 * the search, stores the results and raises HasResults, and choosing a result navigates to its
 * control or example. Search walks every control and then its examples. Match turns one field that
 * holds the text into one result, which carries the field and the matched text for highlighting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORRIVEX.Models;
using static TORRIVEX.Utility;

namespace TORRIVEX.ViewModels
{
    /// <summary>
    /// Searches the catalogue's control and example names and descriptions for the typed text.
    /// </summary>
    public class SearchViewModel : ViewModelBase
    {
        private string searchText;
        private List<SearchResult> searchResults = new List<SearchResult>();

        public string SearchText
        {
            get { return this.searchText; }
            set
            {
                if (this.UpdateValue(ref this.searchText, value))
                {
                    // ToList runs the lazy search once here, so the list and HasResults see the
                    // same results.
                    this.SearchResults = Search(value).ToList();
                }
            }
        }

        public List<SearchResult> SearchResults
        {
            get { return this.searchResults; }
            private set
            {
                this.UpdateValue(ref this.searchResults, value);
                // HasResults is derived from the list, so its change must be raised by hand
                // whenever the list is replaced.
                this.OnPropertyChanged(nameof(this.HasResults));
            }
        }

        public bool HasResults => this.searchResults.Count > 0;

        /// <summary>
        /// Choosing a result opens its example, or the control's examples for a control's match; the
        /// choice is then cleared so it can be made again on return.
        /// </summary>
        public SearchResult SelectedSearchResult
        {
            get { return null; }
            set
            {
                // A result with an Example comes from an example's name or description; otherwise
                // it matched the control itself.
                if (value?.Example != null)
                {
                    Navigation.NavigateToExampleAsync(value.Control, value.Example);
                }
                else if (value != null)
                {
                    Navigation.NavigateToControlAsync(value.Control);
                }

                // The getter's null then clears the list's choice, so the same result opens again.
                this.OnPropertyChanged();
            }
        }

        private static IEnumerable<SearchResult> Search(string text)
        {
            // Null, empty or blank text yields no results, which empties the list rather than
            // matching everything.
            if (string.IsNullOrWhiteSpace(text))
            {
                yield break;
            }

            text = text.Trim();
            foreach (var control in Catalogue.Controls)
            {
                // A control whose name and description both contain the text yields two results,
                // name first; the same holds for each example.
                foreach (var match in Match(control, null, control.DisplayName, SearchResultType.ControlName, text)
                    .Concat(Match(control, null, control.Description, SearchResultType.ControlDescription, text)))
                {
                    yield return match;
                }

                foreach (var example in control.Examples)
                {
                    foreach (var match in Match(control, example, example.DisplayName, SearchResultType.ExampleName, text)
                        .Concat(Match(control, example, example.Description, SearchResultType.ExampleDescription, text)))
                    {
                        yield return match;
                    }
                }
            }
        }

        private static IEnumerable<SearchResult> Match(Control control, Example example, string field, SearchResultType type, string text)
        {
            // The match is a case-insensitive ordinal substring test, so typing "grid" finds
            // "DataGrid"; a null field never matches.
            if (field != null && field.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                yield return new SearchResult
                {
                    Control = control,
                    Example = example,
                    ResultType = type,
                    HighlightedTextInfo = new HighlightedTextInfo { Text = field, HighlightedText = text }
                };
            }
        }
    }
}
