/*
 * Builds the row template for a combo box of stores. Each row is a horizontal layout holding a
 * check box and a column of labels bound to the item's City, Street, Code and WorkHours. The city
 * label highlights the combo's current search text, and colors switch with the light or dark app
 * theme.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
    public partial class CustomizationExampleContent : ContentView
    {
        private DataTemplate CreateStoreItemTemplate()
        {
            // The factory lambda runs each time a row is created, so every item gets its own
            // views. It reads this.StoresCombo at that moment, not when the template is built.
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(11, 8, 0, 8)
                };
                itemLayout.SetOnAppTheme(VisualElement.BackgroundColorProperty, Color.FromHex("#F8F8F8"), Color.FromHex("#121212"));

                // InputTransparent lets taps reach the row instead of toggling the box. IsChecked
                // starts false, and nothing here changes it.
                var checkBox = new RadCheckBox
                {
                    Margin = new Thickness(0, 0, 6, 0),
                    CheckedColor = Color.FromRgba(14, 136, 242, 255),
                    IndeterminateColor = Color.FromRgba(14, 136, 242, 255),
                    InputTransparent = true,
                    IsChecked = false,
                    VerticalOptions = LayoutOptions.Center
                };
                itemLayout.Children.Add(checkBox);

                var detailsLayout = new StackLayout
                {
                    Spacing = 0
                };

                var cityLabel = new RadHighlightLabel();
                cityLabel.SetBinding(RadHighlightLabel.UnformattedTextProperty, new Binding("City"));
                // Binding HighlightText to the combo's SearchText marks the typed text inside the
                // city name. For example, typing "ber" highlights those letters in a matching
                // city.
                cityLabel.SetBinding(RadHighlightLabel.HighlightTextProperty, new Binding("SearchText", BindingMode.TwoWay, source: this.StoresCombo));
                cityLabel.SetOnAppTheme(Label.TextColorProperty, Color.Black, Color.White);
                cityLabel.SetBinding(RadHighlightLabel.HighlightTextColorProperty, new Binding("HighlightTextColor", source: this.StoresCombo));
                cityLabel.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
                cityLabel.SetValue(Label.FontSizeProperty, 16d);
                detailsLayout.Children.Add(cityLabel);

                detailsLayout.Children.Add(CreateDetailLabel("Street", 14));
                detailsLayout.Children.Add(CreateDetailLabel("Code", 14));
                detailsLayout.Children.Add(CreateDetailLabel("WorkHours", 12));

                itemLayout.Children.Add(detailsLayout);
                return itemLayout;
            });
        }

        /// <summary>
        /// Binds Text to the given property path on the row's item. Only the font size differs
        /// between callers: 14 for Street and Code, 12 for WorkHours.
        /// </summary>
        private static Label CreateDetailLabel(string path, double fontSize)
        {
            var label = new Label
            {
                FontSize = fontSize
            };
            label.SetBinding(Label.TextProperty, new Binding(path));
            // The light theme uses a fixed ARGB color, while the dark theme falls back to the
            // default text color.
            label.SetOnAppTheme(Label.TextColorProperty, Color.FromHex("#8A000000"), Color.Default);
            return label;
        }
    }
}
