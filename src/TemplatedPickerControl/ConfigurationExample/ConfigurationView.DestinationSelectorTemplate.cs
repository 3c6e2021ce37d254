/*
 * Builds a data template in code that lets the user pick a destination country and then a city
 * from two side-by-side spinners. LoadDataTemplate creates the grid and its children, and binds
 * both spinners to the template's binding context. FindResource supplies each style by searching
 * the new grid, then parentValues in order, then the application resources. parentValues must be
 * set before LoadDataTemplate runs, because a null array throws when the loop reaches it.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TemplatedPickerControl.ConfigurationExample {
    public partial class ConfigurationView : ContentView {
        private sealed partial class DestinationSelectorTemplateLoader {
            internal object[] parentValues;

            internal object LoadDataTemplate() {
                var grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                // One fixed 250-unit row; every child lands in row 0 because none sets a row.
                grid.RowDefinitions.Add(new RowDefinition { Height = 250 });

                var border = new RadBorder();
                // Added first and spanning both columns, the border is drawn behind both spinners.
                Grid.SetColumnSpan(border, 2);
                border.Style = (Style)FindResource(grid, "DefaultRadBorderStyle");
                grid.Children.Add(border);

                var countrySpinner = new RadSpinner();
                Grid.SetColumn(countrySpinner, 0);
                countrySpinner.SetBinding(RadSpinner.ItemsSourceProperty, "Countries");
                countrySpinner.SetBinding(RadSpinner.SelectedItemProperty, "HighlightedDestinationCountry");
                countrySpinner.ItemStyle = (Style)FindResource(grid, "ItemStyle");
                countrySpinner.SelectedItemStyle = (Style)FindResource(grid, "SelectedItemStyle");
                countrySpinner.SetValue(RadSpinner.DisplayMemberPathProperty, "Name");
                grid.Children.Add(countrySpinner);

                var citySpinner = new RadSpinner();
                Grid.SetColumn(citySpinner, 1);
                // The city list follows the selected country: changing
                // HighlightedDestinationCountry re-evaluates this path and swaps in that country's
                // Cities.
                citySpinner.SetBinding(RadSpinner.ItemsSourceProperty, "HighlightedDestinationCountry.Cities");
                citySpinner.SetBinding(RadSpinner.SelectedItemProperty, "HighlightedDestinationCity");
                citySpinner.ItemStyle = (Style)FindResource(grid, "ItemStyle");
                citySpinner.SelectedItemStyle = (Style)FindResource(grid, "SelectedItemStyle");
                citySpinner.SetValue(RadSpinner.DisplayMemberPathProperty, "Name");
                grid.Children.Add(citySpinner);

                return grid;
            }

            private object FindResource(Grid grid, string key) {
                object value;
                if (grid.Resources.TryGetValue(key, out value)) {
                    return value;
                }

                // Entries that are not VisualElement are skipped, and the first element holding
                // the key wins, so earlier parents override later ones.
                foreach (var parent in parentValues) {
                    if (parent is VisualElement element && element.Resources.TryGetValue(key, out value)) {
                        return value;
                    }
                }

                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)) {
                    return value;
                }

                // A missing style key fails template loading here instead of leaving the style
                // null.
                throw new KeyNotFoundException(key);
            }
        }
    }
}
