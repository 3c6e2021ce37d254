/*
 * Builds, in code, the visual tree for a destination picker: a grid with a bordered background and
 * two side-by-side spinners, one for countries and one for the cities of the highlighted country.
 * Each spinner takes its item and selected-item styles from FindStyle. FindStyle looks up a
 * resource key on the spinner, then the grid, then each entry of parentValues, and finally the
 * application resources. parentValues has to be assigned before LoadDataTemplate runs.
 */
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample
{
    public partial class CustomizationView : ContentView
    {
        private sealed partial class DestinationSelectorTemplateLoader
        {
            /// <summary>
            /// Ancestor objects searched after the target and grid, in array order; FindStyle reads
            /// its Length, so it must not be null.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                Grid parent = new Grid();
                parent.ColumnDefinitions.Add(new ColumnDefinition());
                parent.ColumnDefinitions.Add(new ColumnDefinition());
                RowDefinition rowDefinition = new RowDefinition();
                // One row fixed at 250 units, shared by both equal-width columns.
                rowDefinition.SetValue(RowDefinition.HeightProperty, (new GridLengthTypeConverter()).ConvertFromInvariantString("250"));
                parent.RowDefinitions.Add(rowDefinition);

                // Added first and spanning both columns, so it sits beneath the spinners.
                RadBorder border = new RadBorder();
                border.SetValue(Grid.ColumnSpanProperty, 2);
                border.Style = this.FindStyle("DefaultRadBorderStyle", border, parent);
                parent.Children.Add(border);

                RadSpinner countrySpinner = new RadSpinner();
                countrySpinner.SetValue(Grid.ColumnProperty, 0);
                countrySpinner.SetBinding(RadSpinner.ItemsSourceProperty, new Binding("Countries"));
                countrySpinner.SetBinding(RadSpinner.SelectedItemProperty, new Binding("HighlightedDestinationCountry"));
                countrySpinner.ItemStyle = this.FindStyle("ItemStyle", countrySpinner, parent);
                countrySpinner.SelectedItemStyle = this.FindStyle("SelectedItemStyle", countrySpinner, parent);
                countrySpinner.SetValue(RadSpinner.DisplayMemberPathProperty, "Name");
                parent.Children.Add(countrySpinner);

                RadSpinner citySpinner = new RadSpinner();
                citySpinner.SetValue(Grid.ColumnProperty, 1);
                // Bound through HighlightedDestinationCountry, which the country spinner's
                // selection sets, so the city list follows the chosen country.
                citySpinner.SetBinding(RadSpinner.ItemsSourceProperty, new Binding("HighlightedDestinationCountry.Cities"));
                citySpinner.SetBinding(RadSpinner.SelectedItemProperty, new Binding("HighlightedDestinationCity"));
                citySpinner.ItemStyle = this.FindStyle("ItemStyle", citySpinner, parent);
                citySpinner.SelectedItemStyle = this.FindStyle("SelectedItemStyle", citySpinner, parent);
                citySpinner.SetValue(RadSpinner.DisplayMemberPathProperty, "Name");
                parent.Children.Add(citySpinner);

                return parent;
            }

            private Style FindStyle(string key, object target, object parent)
            {
                // For two parent values the search order is [target, grid, parentValues[0],
                // parentValues[1]], and the first owner holding the key wins.
                object[] owners = new object[parentValues.Length + 2];
                System.Array.Copy(parentValues, 0, owners, 2, parentValues.Length);
                owners[0] = target;
                owners[1] = parent;

                foreach (object owner in owners)
                {
                    VisualElement element = owner as VisualElement;
                    object value;
                    if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out value))
                    {
                        // If the key exists but holds no Style, this yields null without trying
                        // later owners or the application.
                        return value as Style;
                    }
                }

                object applicationValue;
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out applicationValue))
                {
                    return applicationValue as Style;
                }

                // No owner and no application resource has the key.
                return null;
            }
        }
    }
}
