/*
 * Builds the selector template for a location picker: a bordered two-column grid with a country
 * spinner on the left and a city spinner on the right. Both spinners bind against the template's
 * binding context, and the city list is read through the highlighted country, so choosing a
 * country swaps the cities shown.
 */
using Xamarin.Forms;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.DataControls;

namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample
{
	public partial class CustomizationView : ContentView
	{
		private static DataTemplate CreateLocationSelectorTemplate()
		{
			// The factory runs per instantiation, so each use gets its own grid and spinners.
			return new DataTemplate(() =>
			{
				var grid = new Grid();
				grid.ColumnDefinitions.Add(new ColumnDefinition());
				grid.ColumnDefinitions.Add(new ColumnDefinition());
				grid.RowDefinitions.Add(new RowDefinition { Height = 250 });

				var border = new RadBorder();
				// The border spans both columns and is added first, so it sits behind both
				// spinners.
				Grid.SetColumnSpan(border, 2);
				border.SetDynamicResource(VisualElement.StyleProperty, "DefaultRadBorderStyle");
				grid.Children.Add(border);

				var countrySpinner = new RadSpinner();
				Grid.SetColumn(countrySpinner, 0);
				countrySpinner.SetBinding(RadSpinner.ItemsSourceProperty, "Countries");
				countrySpinner.SetBinding(RadSpinner.SelectedItemProperty, "HighlightedFromCountry");
				countrySpinner.SetDynamicResource(RadSpinner.ItemStyleProperty, "ItemStyle");
				countrySpinner.SetDynamicResource(RadSpinner.SelectedItemStyleProperty, "SelectedItemStyle");
				countrySpinner.SetValue(RadSpinner.DisplayMemberPathProperty, "Name");
				grid.Children.Add(countrySpinner);

				var citySpinner = new RadSpinner();
				Grid.SetColumn(citySpinner, 1);
				// Because this path goes through HighlightedFromCountry, changing the country
				// selection rebinds the city items.
				citySpinner.SetBinding(RadSpinner.ItemsSourceProperty, "HighlightedFromCountry.Cities");
				citySpinner.SetBinding(RadSpinner.SelectedItemProperty, "HighlightedFromCity");
				citySpinner.SetDynamicResource(RadSpinner.ItemStyleProperty, "ItemStyle");
				citySpinner.SetDynamicResource(RadSpinner.SelectedItemStyleProperty, "SelectedItemStyle");
				citySpinner.SetValue(RadSpinner.DisplayMemberPathProperty, "Name");
				grid.Children.Add(citySpinner);

				return grid;
			});
		}
	}
}
