/*
 * Builds a popup header template whose content is a two-column grid with a "Country" label on the
 * left and a "City" label on the right, each styled through FindStyle lookups.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.TemplatedPickerControl.ConfigurationExample
{
    public partial class ConfigurationView : ContentView
    {
        private DataTemplate CreatePopupHeaderTemplate()
        {
            // The factory lambda runs each time the template is instantiated, so every header gets
            // its own grid and labels.
            return new DataTemplate(() =>
            {
                var grid = new Grid { Style = this.FindStyle("DefaultPopupHeaderStyle") };
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                var countryLabel = new Label
                {
                    Text = "Country",
                    Style = this.FindStyle("PickerHeaderLabelStyle")
                };
                // No column is set here, so this label sits in column 0, the default.
                grid.Children.Add(countryLabel);

                var cityLabel = new Label
                {
                    Text = "City",
                    Style = this.FindStyle("PickerHeaderLabelStyle")
                };
                // Column index 1 is the second of the two columns defined above.
                Grid.SetColumn(cityLabel, 1);
                grid.Children.Add(cityLabel);

                return grid;
            });
        }
    }
}
