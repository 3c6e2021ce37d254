/*
 * Builds the list-view cell for one calendar-mode row: an icon glyph bound to the item's Text and
 * a caption bound to CalendarMode through a converter. Both labels take a platform accent color
 * that follows the app's light or dark theme, and fonts and converters come from a resource lookup
 * that walks up the element tree before trying application resources.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingExample
{
	public partial class SchedulingView : ContentView
	{
		private ListViewTemplateCell CreateCalendarModeCell()
		{
			var layout = new StackLayout
			{
				BackgroundColor = Color.Transparent,
				Orientation = StackOrientation.Horizontal,
				HeightRequest = 50
			};

			var iconLabel = new Label
			{
				FontFamily = (string)this.FindStaticResource("IconsFont"),
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 30,
				Margin = new Thickness(3, 0, 0, 0)
			};
			// The icon font draws this bound text as a glyph.
			iconLabel.SetBinding(Label.TextProperty, new Binding("Text"));
			iconLabel.SetAppThemeColor(Label.TextColorProperty, GetLightAccentColor(), GetDarkAccentColor());
			layout.Children.Add(iconLabel);

			var modeLabel = new Label
			{
				Margin = new Thickness(11, 0, 0, 0),
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 12
			};
			// If the converter resource is absent, the cast yields null and the mode value is
			// shown unconverted.
			modeLabel.SetBinding(Label.TextProperty, new Binding("CalendarMode", converter: (IValueConverter)this.FindStaticResource("CalendarModeToStringConverter")));
			modeLabel.SetAppThemeColor(Label.TextColorProperty, GetLightAccentColor(), GetDarkAccentColor());
			layout.Children.Add(modeLabel);

			return new ListViewTemplateCell { View = layout };
		}

		private static Color GetLightAccentColor()
		{
			if (Device.RuntimePlatform == Device.Android)
			{
				return Color.FromHex("#3F74D3");
			}

			if (Device.RuntimePlatform == Device.iOS)
			{
				return Color.FromHex("#007AFF");
			}

			// Platforms other than Android and iOS keep the control's default text color.
			return Color.Default;
		}

		private static Color GetDarkAccentColor()
		{
			if (Device.RuntimePlatform == Device.Android)
			{
				return Color.FromHex("#2196F3");
			}

			if (Device.RuntimePlatform == Device.iOS)
			{
				return Color.FromHex("#007AFF");
			}

			return Color.Default;
		}

		/// <summary>
		/// The nearest element defining the key wins; unparented views search only themselves, then
		/// application resources, returning null if nothing matches.
		/// </summary>
		private object FindStaticResource(string key)
		{
			Element element = this;
			while (element != null)
			{
				if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
				{
					return value;
				}

				element = element.Parent;
			}

			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
			{
				return appValue;
			}

			return null;
		}
	}
}
