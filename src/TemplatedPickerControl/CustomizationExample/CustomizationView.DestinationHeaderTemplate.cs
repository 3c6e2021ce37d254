using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample
{
    public partial class CustomizationView : ContentView
    {
        /// <summary>
        /// Builds the picker header row; expects "AccentColor" and "PickerHeaderLabelStyle" in this
        /// view's Resources, else the lookup throws.
        /// </summary>
        Grid LoadDataTemplate()
        {
            // Two default star columns split the row width evenly between the captions.
            Grid itemTemplate = new Grid()
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition()
                },
                BackgroundColor = (Color) this.Resources [ "AccentColor" ],
            };

            // No column set, so this label stays in column 0.
            Label text = new Label() { Style = (Style) this.Resources [ "PickerHeaderLabelStyle" ], Text = "Country" };
            itemTemplate.Children.Add(text);

            Label description = new Label() { Style = (Style) this.Resources [ "PickerHeaderLabelStyle" ], Text = "City" };
            Grid.SetColumn(description, 1);
            itemTemplate.Children.Add(description);

            return itemTemplate;
        }
    }
}
