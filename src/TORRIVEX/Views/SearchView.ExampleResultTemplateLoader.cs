/*
 * Builds a search-result list cell in code: a two-row grid whose background follows the app's
 * light or dark theme, with a title label bound to ExampleDisplayName in row 0 and a description
 * bound to HighlightedTextInfo in row 1. Colors, styles, font and converter are read from
 * application resources by key when this runs.
 */
using Xamarin.Forms;
using TORRIVEX.Converters;
using Telerik.XamarinForms.DataControls.ListView;

namespace TORRIVEX.Views
{
    public partial class SearchView : ContentPage
    {
        private sealed partial class ExampleResultTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var cell = new ListViewTemplateCell();
                // the view of the cell
                var grid = new Grid
                {
                    RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto } }
                };
                // Both theme colors must be Color resources, or the cast throws.
                grid.SetAppThemeColor(VisualElement.BackgroundColorProperty, (Color)Application.Current.Resources["DarkBackgroundColorLight"], (Color)Application.Current.Resources["DarkBackgroundColorDark"]);

                //controls
                var titleLabel = new Label()
                {
                    AutomationId = "ExampleDescriptionNameLabel",
                    Style = (Style)Application.Current.Resources["BodyLabelStyle"],
                    FontSize = 15,
                    FontFamily = (string)Application.Current.Resources["MediumFont"]
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("ExampleDisplayName"));


                var sublabel = new Label();
                sublabel.AutomationId = "ExampleDesriptionLabel";
                sublabel.Style = (Style)Application.Current.Resources["BodyLabelStyle"];
                sublabel.Margin = new Thickness(0, 0, 0, 12);
                // Binds FormattedText, so the converter must produce a FormattedString from
                // HighlightedTextInfo.
                sublabel.SetBinding(Label.FormattedTextProperty, new Binding("HighlightedTextInfo", converter: (HightllightedTextConverter)Application.Current.Resources["hightllightedTextConverter"], converterParameter: Application.Current.Resources["hightlitedTextConverterParameter"]));

                //add controls to the view
                grid.Children.Add(titleLabel);
                // Column 0, row 1 puts the description under the title, which went to row 0,
                // column 0 by default.
                grid.Children.Add(sublabel, 0, 1);

                cell.View = grid;

                // Each call builds new controls, so no two cells share views.
                return cell;
            }
        }
    }
}
