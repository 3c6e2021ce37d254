/*
 * Supplies a picker header template that builds a two-column grid labelled Country and City, with
 * colour and label style taken from dynamic resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample 
{
	public partial class CustomizationView : ContentView 
	{
		private static DataTemplate CreateHeaderTemplate ()
		{
			// The factory runs on each instantiation, so every header gets its own grid.
			return new DataTemplate (() =>
			{
				var grid = new Grid ();
				grid.SetDynamicResource (VisualElement.BackgroundColorProperty, "AccentColor");
				grid.ColumnDefinitions.Add (new ColumnDefinition ());
				grid.ColumnDefinitions.Add (new ColumnDefinition ());

				var countryLabel = new Label { Text = "Country" };
				countryLabel.SetDynamicResource (VisualElement.StyleProperty, "PickerHeaderLabelStyle");
				grid.Children.Add (countryLabel);

				var cityLabel = new Label ();
				// The country label keeps the default column 0, so only this label needs a column
				// set.
				Grid.SetColumn (cityLabel, 1);
				cityLabel.Text = "City";
				cityLabel.SetDynamicResource (VisualElement.StyleProperty, "PickerHeaderLabelStyle");
				grid.Children.Add (cityLabel);

				return grid;
			});
		}
	}
}
