/*
 * Builds in code the grid content for a time-span picker's display and placeholder templates, each
 * stacking a text label, an icon label and a clear tap box in one cell that forwards taps to the
 * templated control's ToggleCommand.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TimeSpanPickerControl.CustomizationExample
{
	public partial class CustomizationView : ContentView
	{
		private Grid CreateDisplayTemplateContent()
		{
			var mainGrid = new Grid();

			var displayLabel = new Label
			{
				InputTransparent = true
			};
			// TemplateBinding reads DisplayString from the control the template is applied to, so
			// the label follows its value.
			displayLabel.SetBinding(Label.TextProperty, new TemplateBinding("DisplayString"));
			displayLabel.Style = this.GetStyle("DisplayLabelStyle");
			mainGrid.Children.Add(displayLabel);

			var icon = new Label
			{
				Text = "\uE874",
				InputTransparent = true
			};
			icon.Style = this.GetStyle("IconLabelStyle");
			mainGrid.Children.Add(icon);

			// Added last, the box lies over both labels in the same cell and gets the taps they
			// let through.
			mainGrid.Children.Add(this.CreateToggleBox());

			return mainGrid;
		}

		private Grid CreatePlaceholderTemplateContent()
		{
			var mainGrid = new Grid();

			var displayLabel = new Label
			{
				Text = "ex. 1 hour"
			};
			// Default color in the light theme, semi-transparent white in the dark theme.
			displayLabel.SetAppThemeColor(Label.TextColorProperty, Color.Default, Color.FromHex("#99FFFFFF"));
			displayLabel.InputTransparent = true;
			displayLabel.VerticalOptions = LayoutOptions.Center;
			displayLabel.Margin = new Thickness(4, 0, 0, 0);
			mainGrid.Children.Add(displayLabel);

			var icon = new Label
			{
				Text = "\uE874",
				InputTransparent = true
			};
			icon.Style = this.GetStyle("IconLabelStyle");
			mainGrid.Children.Add(icon);

			mainGrid.Children.Add(this.CreateToggleBox());

			return mainGrid;
		}

		private BoxView CreateToggleBox()
		{
			var toggleBox = new BoxView
			{
				BackgroundColor = Color.Transparent
			};
			var tapGesture = new TapGestureRecognizer();
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("ToggleCommand"));
			toggleBox.GestureRecognizers.Add(tapGesture);
			return toggleBox;
		}

		private Style GetStyle(string key)
		{
			object value;
			// A style in this view's resources takes precedence over an application-wide one with
			// the same key.
			if (this.Resources != null && this.Resources.TryGetValue(key, out value))
			{
				return (Style)value;
			}

			return (Style)Application.Current.Resources[key];
		}
	}
}
