/*
 * Builds, in code, the visual tree for one priority combo box item: a styled RadBorder around a
 * horizontal row with an icon label and a text label. Both labels bind to the item itself and get
 * their glyph, color and caption from converters looked up by key. Lookup searches parentValues
 * before application resources.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
	public partial class CustomSchedulingResources : ResourceDictionary
	{
		private sealed partial class PriorityComboBoxItemTemplateLoader
		{
			internal object LoadDataTemplate()
			{
				var border = new RadBorder();
				border.Style = (Style)this.FindResource("ComboBoxBorderStyle");

				var outerLayout = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					VerticalOptions = LayoutOptions.Center
				};

				var innerLayout = new StackLayout
				{
					HorizontalOptions = LayoutOptions.StartAndExpand,
					Orientation = StackOrientation.Horizontal
				};

				var iconLabel = new Label();
				// Path "." binds to the item itself, and the converter turns that priority into a
				// glyph drawn with the IconsFont family set below.
				iconLabel.SetBinding(Label.TextProperty, new Binding(".", BindingMode.Default, (IValueConverter)this.FindResource("PriorityToIconConverter")));
				iconLabel.SetBinding(Label.TextColorProperty, new Binding(".", BindingMode.Default, (IValueConverter)this.FindResource("PriorityToColorConverter")));
				iconLabel.FontFamily = (string)this.FindResource("IconsFont");
				iconLabel.VerticalOptions = LayoutOptions.Center;
				iconLabel.VerticalTextAlignment = TextAlignment.Center;
				innerLayout.Children.Add(iconLabel);

				var textLabel = new Label();
				textLabel.SetBinding(Label.TextProperty, new Binding(".", BindingMode.Default, (IValueConverter)this.FindResource("PriorityToTextConverter")));
				textLabel.VerticalOptions = LayoutOptions.Center;
				textLabel.VerticalTextAlignment = TextAlignment.Center;
				textLabel.FontSize = 13;
				innerLayout.Children.Add(textLabel);

				outerLayout.Children.Add(innerLayout);
				border.Content = outerLayout;
				return border;
			}

			/// <summary>
			/// Returns the first match in parentValues array order, so an earlier scope shadows a
			/// later one with the same key. If no scope has the key, it throws, so a missing
			/// converter or style fails while the template is built.
			/// </summary>
			private object FindResource(string key)
			{
				if (this.parentValues != null)
				{
					foreach (var parent in this.parentValues)
					{
						if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var value))
						{
							return value;
						}

						// Elements are searched through their own Resources. Parents of any other
						// type are skipped.
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out value))
						{
							return value;
						}
					}
				}

				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
				{
					return applicationValue;
				}

				throw new KeyNotFoundException($"StaticResource not found for key {key}");
			}
		}

		private sealed partial class PriorityComboBoxItemTemplateLoader
		{
			/// <summary>
			/// When null, only application resources are searched.
			/// </summary>
			internal object[] parentValues;

			internal CustomSchedulingResources root;
		}
	}
}
