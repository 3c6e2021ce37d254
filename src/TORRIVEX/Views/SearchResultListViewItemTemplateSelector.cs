/*
 * Chooses the item template for a search result from the kind of match it records, so each of the
 * four kinds can look different in the list.
 */
using TORRIVEX.Models;
using Xamarin.Forms;

namespace TORRIVEX.Views
{
    /// <summary>
    /// Shows a search result by what matched: the control's name or description, or the
    /// example's name or description.
    /// </summary>
    public class SearchResultListViewItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ControlNameDataTemplate { get; set; }
        public DataTemplate ControlDescriptionDataTemplate { get; set; }
        public DataTemplate ExampleNameDataTemplate { get; set; }
        public DataTemplate ExampleDescriptionDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Each item must be a SearchResult, or the cast throws; any type other than the first
            // three, including ExampleDescription, falls to the last template.
            switch (((SearchResult)item).ResultType)
            {
                case SearchResultType.ControlName:
                    return this.ControlNameDataTemplate;
                case SearchResultType.ControlDescription:
                    return this.ControlDescriptionDataTemplate;
                case SearchResultType.ExampleName:
                    return this.ExampleNameDataTemplate;
                default:
                    return this.ExampleDescriptionDataTemplate;
            }
        }
    }
}
