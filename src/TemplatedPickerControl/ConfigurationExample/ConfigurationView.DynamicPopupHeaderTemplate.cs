/*
 * Builds a picker popup header template: a two-column grid labelled Country and City, styled by
 * resource keys.
 */
using TORRIVEX;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TemplatedPickerControl.ConfigurationExample;

public partial class ConfigurationView : ContentView
{
    private static DataTemplate CreatePopupHeaderTemplate()
    {
        // The factory runs on each inflation, so every header gets fresh grid and label instances.
        return new DataTemplate(() =>
        {
            var header = new Grid();
            // Dynamic resource binding picks up later changes to the keyed style.
            header.SetDynamicResource(VisualElement.StyleProperty, "DefaultPopupHeaderStyle");
            header.ColumnDefinitions.Add(new ColumnDefinition());
            header.ColumnDefinitions.Add(new ColumnDefinition());

            var countryLabel = new Label { Text = "Country" };
            countryLabel.SetDynamicResource(VisualElement.StyleProperty, "PickerHeaderLabelStyle");
            header.Children.Add(countryLabel);

            var cityLabel = new Label { Text = "City" };
            // The country label stays in the default column 0.
            Grid.SetColumn(cityLabel, 1);
            cityLabel.SetDynamicResource(VisualElement.StyleProperty, "PickerHeaderLabelStyle");
            header.Children.Add(cityLabel);

            return header;
        });
    }
}
