/*
 * Builds two templates for a templated control: one shows the control's bound DisplayString and
 * the other shows fixed placeholder text. Each stacks a text label, an icon label and a
 * transparent BoxView in one grid cell. The labels are input-transparent, so a tap anywhere
 * reaches the BoxView, whose tap recognizer runs the control's ToggleCommand. Styles are resolved
 * through FindStyle.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.TimeSpanPickerControl.ConfigurationExample
{
	public partial class ConfigurationView : ContentView
	{
		public DataTemplate DisplayTemplate
		{
			get
			{
				// Each property read returns a new DataTemplate, and the lambda builds a fresh
				// view tree for every instantiation.
				return new DataTemplate(() =>
				{
					var grid = new Grid();

					var label = new Label();
					label.InputTransparent = true;
					label.SetBinding(Label.TextProperty, new TemplateBinding("DisplayString"));
					label.Style = this.FindStyle("DisplayLabelStyle");
					grid.Children.Add(label);

					var iconLabel = new Label();
					iconLabel.Text = "\uE874";
					iconLabel.InputTransparent = true;
					iconLabel.Style = this.FindStyle("IconLabelStyle");
					grid.Children.Add(iconLabel);

					// The BoxView is added last, so it sits on top in the shared cell and catches
					// taps over the whole area.
					var boxView = new BoxView();
					boxView.BackgroundColor = Color.Transparent;
					var tapGestureRecognizer = new TapGestureRecognizer();
					tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("ToggleCommand"));
					boxView.GestureRecognizers.Add(tapGestureRecognizer);
					grid.Children.Add(boxView);

					return grid;
				});
			}
		}

		public DataTemplate PlaceholderTemplate
		{
			get
			{
				return new DataTemplate(() =>
				{
					var grid = new Grid();

					var label = new Label();
					label.Text = "ex. 1 hour";
					label.InputTransparent = true;
					label.VerticalOptions = LayoutOptions.Center;
					label.Margin = new Thickness(4, 0, 0, 0);
					grid.Children.Add(label);

					var iconLabel = new Label();
					iconLabel.Text = "\uE874";
					iconLabel.InputTransparent = true;
					iconLabel.Style = this.FindStyle("IconLabelStyle");
					grid.Children.Add(iconLabel);

					var boxView = new BoxView();
					boxView.BackgroundColor = Color.Transparent;
					var tapGestureRecognizer = new TapGestureRecognizer();
					tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("ToggleCommand"));
					boxView.GestureRecognizers.Add(tapGestureRecognizer);
					grid.Children.Add(boxView);

					return grid;
				});
			}
		}

		/// <summary>
		/// Checks this view's resources before the application's. It returns null when neither
		/// holds the key or the value isn't a Style.
		/// </summary>
		private Style FindStyle(string key)
		{
			object value;
			if (this.Resources != null && this.Resources.TryGetValue(key, out value))
			{
				return value as Style;
			}

			var application = Application.Current;
			if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out value))
			{
				return value as Style;
			}

			return null;
		}
	}
}
