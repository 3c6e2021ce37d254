/*
 * Builds the views that show colour items in a list picker: one view for ordinary items and one
 * for the selected item. Each view is a vertical stack of a circle and a label, bound to the
 * item's Color and Name. Styles come from a helper that checks this view's resources first, then
 * the application's, and throws if neither has the key.
 */
namespace TORRIVEX.Examples.ListPickerControl.ConfigurationExample
{
	using System.Collections.Generic;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	public partial class ConfigurationView : ContentView
	{
		private View CreateColorItemView()
		{
			var layout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Spacing = 16.0,
				WidthRequest = 120.0
			};

			var circle = new BoxView();
			circle.Style = (Style)this.FindStaticResource("SmallCircleStyle");
			// The binding has no source, so it resolves against whatever BindingContext the picker
			// gives each item view.
			circle.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Color"));
			layout.Children.Add(circle);

			var label = new Label();
			label.VerticalOptions = LayoutOptions.Center;
			label.Style = (Style)this.FindStaticResource("PickerLabelStyle");
			label.SetBinding(Label.TextProperty, new Binding("Name"));
			layout.Children.Add(label);

			return layout;
		}

		/// <summary>
		/// This matches CreateColorItemView except for the label style and the label's vertical
		/// alignment, which is left unset.
		/// </summary>
		private View CreateSelectedColorItemView()
		{
			var layout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Spacing = 16.0,
				WidthRequest = 120.0
			};

			var circle = new BoxView();
			circle.Style = (Style)this.FindStaticResource("SmallCircleStyle");
			circle.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Color"));
			layout.Children.Add(circle);

			var label = new Label();
			label.Style = (Style)this.FindStaticResource("PickerSelectedLabelStyle");
			label.SetBinding(Label.TextProperty, new Binding("Name"));
			layout.Children.Add(label);

			return layout;
		}

		/// <summary>
		/// A key in this view's resources hides an application resource with the same key.
		/// </summary>
		private object FindStaticResource(string key)
		{
			object value;
			if (this.Resources != null && this.Resources.TryGetValue(key, out value))
			{
				return value;
			}

			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}

			// A missing key throws here instead of returning null, so the callers' casts never
			// receive null.
			throw new KeyNotFoundException("StaticResource not found for key " + key);
		}
	}
}
