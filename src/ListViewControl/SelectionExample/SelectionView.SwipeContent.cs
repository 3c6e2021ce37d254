/*
 * Builds the swipe-reveal content for list items as a three-column grid, with a favourite button
 * on the left and a delete button on the right. Each button takes its command from the list's
 * BindingContext and its parameter from its own inherited BindingContext. A shared click handler
 * then ends the swipe. Styles and icon text are looked up in this view's resources first, then in
 * the application's resources.
 */
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListViewControl.SelectionExample
{
	public partial class SelectionView : ContentView
	{
		private View CreateSwipeContent()
		{
			var swipeContent = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				Padding = new Thickness(0),
				Margin = new Thickness(0)
			};
			// Fixed 80-unit columns sit at both edges, and the middle star column takes the rest.
			// A 400-wide item would give 80/240/80, with nothing placed in the middle.
			swipeContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
			swipeContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			swipeContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });

			// No Grid.SetColumn call is made for this container, so it stays in the default column
			// 0.
			var favoriteContainer = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				BackgroundColor = Color.FromHex("#FFAC3E"),
				Padding = new Thickness(0),
				Margin = new Thickness(0)
			};

			var favoriteButton = new RadButton
			{
				Style = (Style)FindStaticResource("SwipeButtonStyle"),
				Text = "\uE87E"
			};
			// The command is bound through the list's BindingContext rather than the button's own,
			// while "." passes the button's own BindingContext as the command parameter.
			favoriteButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.FavoriteItemCommand", source: list));
			favoriteButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
			favoriteButton.Clicked += OnButtonClicked;
			favoriteButton.AutomationId = "FavoriteButton";

			favoriteContainer.Children.Add(favoriteButton);
			swipeContent.Children.Add(favoriteContainer);

			var deleteContainer = new Grid
			{
				BackgroundColor = Color.FromHex("#F85446"),
				ColumnSpacing = 0,
				RowSpacing = 0,
				Padding = new Thickness(0),
				Margin = new Thickness(0)
			};
			// Column 2 is the rightmost 80-unit column.
			Grid.SetColumn(deleteContainer, 2);

			var deleteButton = new RadButton
			{
				Style = (Style)FindStaticResource("SwipeButtonStyle"),
				Text = (string)FindStaticResource("DeleteIcon")
			};
			deleteButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.DeleteItemCommand", source: list));
			deleteButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
			deleteButton.Clicked += OnButtonClicked;
			deleteButton.AutomationId = "DeleteButton";

			deleteContainer.Children.Add(deleteButton);
			swipeContent.Children.Add(deleteContainer);

			return swipeContent;
		}

		/// <summary>
		/// Shared by the favourite and delete swipe buttons; closes the swipe once the bound command
		/// has run.
		/// </summary>
		private void OnButtonClicked(object sender, System.EventArgs e)
		{
			list.EndItemSwipe(false);
		}

		private object FindStaticResource(string key)
		{
			// A key missing from both dictionaries falls through to the application indexer, which
			// throws rather than returning null.
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return value;
			}

			return Application.Current.Resources[key];
		}
	}
}
