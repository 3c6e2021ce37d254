/*
 * Builds the DataTemplate used for each row of a tree view, where every row carries a context-menu
 * popup. A row is a grid holding a thin bottom separator and a four-column item grid. The
 * expand/collapse indicator, icon and header bind to the row's data. A button's command and text
 * color bind to properties under Item. The popup's open state binds to Item.IsPopupOpen, the same
 * value that colors the button, and FindTemplateResource supplies the converters, font, icon text
 * and popup content template.
 */
using Telerik.XamarinForms.DataControls.TreeView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
	public partial class ContextMenuView : ContentView
	{
		private DataTemplate CreateItemTemplate()
		{
			// The factory runs each time the template is instantiated, so each row gets its own
			// controls and the resource lookups happen then, not when CreateItemTemplate is
			// called.
			return new DataTemplate(() =>
			{
				var rootGrid = new Grid();

				// rootGrid defines no rows or columns, so this separator and itemGrid share one
				// cell, and End pins the 1-unit line to the row's bottom edge.
				rootGrid.Children.Add(new BoxView
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HeightRequest = 1,
					Color = Color.FromHex("#D9D9D9"),
					VerticalOptions = LayoutOptions.End
				});

				var itemGrid = new Grid { HeightRequest = 44 };
				// The margin is computed from Level by the converter found in resources; if the
				// key is missing the cast yields null and no converter is applied.
				itemGrid.SetBinding(View.MarginProperty, new Binding("Level", converter: (IValueConverter)FindTemplateResource("levelToMarginConverter")));
				// Columns in order: indicator, icon, header taking the remaining width, menu
				// button.
				itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
				itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				// The same help text is set on the indicator and the header; on other platforms it
				// stays null.
				string helpText = Device.RuntimePlatform == Device.iOS ? "RadTreeView" : null;

				var indicator = new ExpandCollapseIndicator
				{
					WidthRequest = 44,
					HorizontalOptions = LayoutOptions.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
					BackgroundColor = Color.Transparent
				};
				indicator.SetBinding(ExpandCollapseIndicator.IsExpandedProperty, "IsExpanded");
				indicator.SetBinding(ExpandCollapseIndicator.IsLeafProperty, "IsLeaf");
				AutomationProperties.SetHelpText(indicator, helpText);
				itemGrid.Children.Add(indicator);

				var iconLabel = new Label
				{
					VerticalOptions = LayoutOptions.CenterAndExpand,
					VerticalTextAlignment = TextAlignment.Center,
					FontFamily = (string)FindTemplateResource("IconsFont"),
					TextColor = Color.FromHex("#7C7878")
				};
				iconLabel.SetBinding(Label.TextProperty, "Item.Icon");
				Grid.SetColumn(iconLabel, 1);
				itemGrid.Children.Add(iconLabel);

				var itemText = new ItemText
				{
					VerticalTextAlignment = TextAlignment.Center
				};
				itemText.SetBinding(Label.TextProperty, "Header");
				Grid.SetColumn(itemText, 2);
				AutomationProperties.SetHelpText(itemText, helpText);
				itemGrid.Children.Add(itemText);

				var menuButton = new Button
				{
					Text = (string)FindTemplateResource("HorizontalDotsIcon"),
					FontFamily = (string)FindTemplateResource("IconsFont"),
					BackgroundColor = Color.Transparent,
					VerticalOptions = LayoutOptions.Center,
					WidthRequest = 46
				};
				menuButton.SetBinding(Button.CommandProperty, "Item.OpenContextMenuCommand");
				menuButton.SetBinding(Button.TextColorProperty, new Binding(
					"Item.IsPopupOpen",
					converter: (IValueConverter)FindTemplateResource("ConditionalValueConveter"),
					converterParameter: FindTemplateResource("ButtonIconColorConverterParameter")));
				Grid.SetColumn(menuButton, 3);

				var popup = new RadPopup
				{
					HorizontalOffset = -14,
					ContentTemplate = (DataTemplate)FindTemplateResource("popupContent")
				};
				// The button's text color reads this same flag, so the icon color and the popup's
				// open state change together.
				popup.SetBinding(PopupBase.IsOpenProperty, "Item.IsPopupOpen");
				menuButton.SetValue(RadPopup.PopupProperty, popup);
				itemGrid.Children.Add(menuButton);

				rootGrid.Children.Add(itemGrid);
				return rootGrid;
			});
		}

		/// <summary>
		/// Searches this view's resources first, then the application's, and returns null when
		/// neither has the key; a null Resources or Application.Current counts as a miss. Callers
		/// cast the result, so a value of the wrong type throws InvalidCastException.
		/// </summary>
		private object FindTemplateResource(string key)
		{
			if (this.Resources != null && this.Resources.TryGetValue(key, out var value))
			{
				return value;
			}

			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}

			return null;
		}
	}
}
