/*
 * Builds the picker's header row: a grid filled with the resource accent color, with the column
 * titles "Country" and "City" side by side.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample
{
    public partial class CustomizationView : ContentView
    {
        Grid LoadDataTemplate()
        {
            // Default ColumnDefinitions are star-sized, so the two columns split the width
            // equally; a missing resource key makes the indexer throw.
            Grid header = new Grid()
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition()
                },
                BackgroundColor = (Color) this.Resources [ "AccentColor" ],
            };

            Label countryLabel = new Label() { Style = (Style) this.Resources [ "PickerHeaderLabelStyle" ], Text = "Country" };
            // With no column set, this label sits in column 0.
            header.Children.Add(countryLabel);

            Label cityLabel = new Label() { Style = (Style) this.Resources [ "PickerHeaderLabelStyle" ], Text = "City" };
            // Column 1 places this label in the second column, beside the country label.
            Grid.SetColumn(cityLabel, 1);
            header.Children.Add(cityLabel);

            return header;
        }
    }
}
