/*
 * Builds the cell template for search results: each cell is a grid with a theme-dependent
 * background holding a label whose formatted text comes from converting the item's
 * highlighted-text data, with styles and colors looked up by resource key.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchView : ContentPage
    {

        private DataTemplate CreateSearchResultTemplate()
        {
            // The factory runs once per cell created, so no label or grid is shared between cells.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Style = (Style)FindStaticResource("BodyLabelStyle"),
                    FontSize = 15,
                    Margin = new Thickness(0, 0, 0, 12),
                    FontFamily = (string)FindStaticResource("MediumFont")
                };
                // The converter must produce a FormattedString, since that is the type
                // Label.FormattedTextProperty holds.
                label.SetBinding(Label.FormattedTextProperty, new Binding(
                    "HighlightedTextInfo",
                    converter: (IValueConverter)FindStaticResource("hightllightedTextConverter"),
                    converterParameter: FindStaticResource("hightlitedTextConverterParameter")));
                label.AutomationId = "ControlNameLabel";

                var grid = new Grid();
                // The first color applies under the light app theme, the second under dark.
                grid.SetAppThemeColor(
                    VisualElement.BackgroundColorProperty,
                    (Color)FindStaticResource("DarkBackgroundColorLight"),
                    (Color)FindStaticResource("DarkBackgroundColorDark"));
                grid.Children.Add(label);

                return new ListViewTemplateCell { View = grid };
            });
        }

        /// <summary>
        /// Keys defined on this page take precedence over application-wide resources.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // If neither dictionary has the key, value stays null, so the Color casts above
            // require both color keys to exist.
            Application.Current.Resources.TryGetValue(key, out value);
            return value;
        }
    }
}
