/*
 * Builds, in code, two item templates for this partial view: one shows a colored circle beside
 * text, the other plain text. Each template binds to the data item itself, so items are shown as
 * text and, in the color template, also used as a Color; light and dark theme colors are set per
 * element.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CustomizationExampleContent : ContentView
	{
		private static DataTemplate CreateColorItemTemplate()
		{
			return new DataTemplate(() =>
			{
				var layout = new StackLayout
				{
					Padding = new Thickness(16, 15, 0, 15),
					Orientation = StackOrientation.Horizontal
				};
				layout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#E5E5E5"), Color.FromHex("#373737"));

				var colorOutline = new RadBorder
				{
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					Margin = new Thickness(0, 0, 10, 0),
					HeightRequest = 18,
					WidthRequest = 18,
					CornerRadius = new Thickness(9),
					BorderThickness = new Thickness(1),
					BackgroundColor = Color.Transparent
				};
				// Path "." binds the item itself, so one value drives the ring, the fill and the
				// label.
				colorOutline.SetBinding(RadBorder.BorderColorProperty, ".");

				var colorFill = new RadBorder
				{
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					HeightRequest = 14,
					WidthRequest = 14,
					CornerRadius = new Thickness(7)
				};
				colorFill.SetBinding(VisualElement.BackgroundColorProperty, ".");

				// Corner radii of half the size (9 of 18, 7 of 14) make both borders circles,
				// leaving a thin gap between ring and dot.
				colorOutline.Content = colorFill;
				layout.Children.Add(colorOutline);

				var label = new Label
				{
					FontSize = 14,
					VerticalTextAlignment = TextAlignment.Center,
					VerticalOptions = LayoutOptions.Center
				};
				label.SetBinding(Label.TextProperty, ".");
				label.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
				layout.Children.Add(label);

				return layout;
			});
		}

		private static DataTemplate CreateTextItemTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					Padding = new Thickness(8, 15, 0, 15),
					FontSize = 14
				};
				label.SetBinding(Label.TextProperty, ".");
				label.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
				// The label is the whole template, so the item background goes on it directly.
				label.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#F8F8F8"), Color.FromHex("#121212"));

				return label;
			});
		}
	}
}
