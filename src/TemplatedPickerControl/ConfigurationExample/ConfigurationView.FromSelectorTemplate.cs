/*
 * Builds a 250-unit-high, two-column picker view: the left spinner lists countries and the right
 * one lists the cities of the highlighted country, over a border spanning both columns. Styles are
 * looked up by key in the view's own resources, then in the application's.
 */
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TemplatedPickerControl.ConfigurationExample
{
    public partial class ConfigurationView
    {
        /// <summary>
        /// Bindings are relative paths, so nothing shows until the inherited binding context
        /// supplies Countries and the highlighted properties.
        /// </summary>
        private View LoadDataTemplate()
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(250) });

            // Added before the spinners, so they draw on top of it.
            var border = new RadBorder();
            Grid.SetColumnSpan(border, 2);
            border.Style = this.FindStyle("DefaultRadBorderStyle");
            grid.Children.Add(border);

            var countrySpinner = new RadSpinner();
            Grid.SetColumn(countrySpinner, 0);
            countrySpinner.SetBinding(RadSpinner.ItemsSourceProperty, "Countries");
            countrySpinner.SetBinding(RadSpinner.SelectedItemProperty, "HighlightedFromCountry");
            countrySpinner.ItemStyle = this.FindStyle("ItemStyle");
            countrySpinner.SelectedItemStyle = this.FindStyle("SelectedItemStyle");
            countrySpinner.SetValue(RadSpinner.DisplayMemberPathProperty, "Name");
            grid.Children.Add(countrySpinner);

            var citySpinner = new RadSpinner();
            Grid.SetColumn(citySpinner, 1);
            // Chained path: highlighting another country on the left re-sources this spinner with
            // that country's cities.
            citySpinner.SetBinding(RadSpinner.ItemsSourceProperty, "HighlightedFromCountry.Cities");
            citySpinner.SetBinding(RadSpinner.SelectedItemProperty, "HighlightedFromCity");
            citySpinner.ItemStyle = this.FindStyle("ItemStyle");
            citySpinner.SelectedItemStyle = this.FindStyle("SelectedItemStyle");
            citySpinner.SetValue(RadSpinner.DisplayMemberPathProperty, "Name");
            grid.Children.Add(citySpinner);

            return grid;
        }

        /// <summary>
        /// Returns null if neither dictionary has the key or the value found is not a Style; a
        /// view-level entry shadows an application-level one with the same key.
        /// </summary>
        private Style FindStyle(string key)
        {
            object value;
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            return null;
        }
    }
}
