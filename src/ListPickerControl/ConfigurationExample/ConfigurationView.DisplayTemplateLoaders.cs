/*
 * Builds the view trees for two picker display templates in code. Each returns a padded Grid that
 * runs the templated parent's ToggleCommand on tap, with a left-aligned caption and a
 * right-aligned value bound to the binding context. The size row shows Size as text, and the color
 * row fills a circle with Color.Color. Styles come from dynamic resources, so they follow later
 * changes to those resource keys.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListPickerControl.ConfigurationExample
{
	public partial class ConfigurationView
	{
		private sealed partial class SizeDisplayTemplateLoader
		{
			internal object LoadDataTemplate()
			{
				var grid = new Grid { Padding = new Thickness(16, 0) };

				var tapGestureRecognizer = new TapGestureRecognizer();
				// TemplateBinding looks up ToggleCommand on the templated parent, not the binding
				// context, so a tap anywhere in the row toggles the picker.
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("ToggleCommand"));
				grid.GestureRecognizers.Add(tapGestureRecognizer);

				// InputTransparent lets taps pass through the label to the grid's recognizer.
				var label = new Label
				{
					InputTransparent = true,
					HorizontalOptions = LayoutOptions.Start
				};
				label.SetDynamicResource(VisualElement.StyleProperty, "InputLabelStyle");
				label.Text = "Size:";
				grid.Children.Add(label);

				var sizeLabel = new Label
				{
					InputTransparent = true,
					HorizontalOptions = LayoutOptions.End
				};
				sizeLabel.SetDynamicResource(VisualElement.StyleProperty, "PickerLabelStyle");
				sizeLabel.SetBinding(Label.TextProperty, "Size");
				grid.Children.Add(sizeLabel);

				return grid;
			}
		}

		private sealed class ColorDisplayTemplateLoader
		{
			internal object[] parentValues;
			internal ConfigurationView root;

			internal object LoadDataTemplate()
			{
				var grid = new Grid { Padding = new Thickness(16, 0) };

				var tapGestureRecognizer = new TapGestureRecognizer();
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("ToggleCommand"));
				grid.GestureRecognizers.Add(tapGestureRecognizer);

				var label = new Label
				{
					InputTransparent = true,
					HorizontalOptions = LayoutOptions.Start
				};
				label.SetDynamicResource(VisualElement.StyleProperty, "InputLabelStyle");
				label.Text = "Color:";
				grid.Children.Add(label);

				var boxView = new BoxView
				{
					InputTransparent = true,
					HorizontalOptions = LayoutOptions.End
				};
				boxView.SetDynamicResource(VisualElement.StyleProperty, "LargeCircleStyle");
				// The dotted path reads the Color property of the context's Color object.
				boxView.SetBinding(VisualElement.BackgroundColorProperty, "Color.Color");
				grid.Children.Add(boxView);

				return grid;
			}
		}

		private sealed partial class jw
		{
			internal object[] parentValues;
			internal ConfigurationView root;
		}
	}
}
