/*
 * Builds, in code, the templates for a time span picker example: two control templates for the
 * picker's tap area, one bound to its display text and one with fixed placeholder text, plus a
 * data template that shows a ticket image in a styled border. All three fetch their styles and the
 * image converter through FindResource.
 */
using TORRIVEX.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TimeSpanPickerControl.FirstLookExample
{
    public partial class FirstLookView : ContentView
    {
        /// <summary>
        /// The factory lambda runs each time the template is applied, so every control using it
        /// gets its own layout, tap recognizer and labels.
        /// </summary>
        private ControlTemplate CreateDisplayTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new StackLayout { Orientation = StackOrientation.Horizontal };

                var tapRecognizer = new TapGestureRecognizer();
                // TemplateBinding looks up ToggleCommand on the control the template is applied
                // to, so a tap anywhere on the row runs that control's command.
                tapRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("ToggleCommand"));
                layout.GestureRecognizers.Add(tapRecognizer);

                var displayLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(4, 0, 0, 0)
                };
                displayLabel.SetBinding(Label.TextProperty, new TemplateBinding("DisplayString"));
                layout.Children.Add(displayLabel);

                var iconLabel = new Label { Text = "\uE878" };
                // When the key exists in neither dictionary, FindResource returns null, the cast
                // still succeeds and the label is left without an explicit style.
                iconLabel.Style = (Style)this.FindResource("IconLabelStyle");
                layout.Children.Add(iconLabel);

                return layout;
            });
        }

        private ControlTemplate CreatePlaceholderTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new StackLayout { Orientation = StackOrientation.Horizontal };

                var tapRecognizer = new TapGestureRecognizer();
                // The tap wiring matches the display template, so both the placeholder and the
                // value toggle the picker the same way.
                tapRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("ToggleCommand"));
                layout.GestureRecognizers.Add(tapRecognizer);

                var placeholderLabel = new Label
                {
                    Text = "Maximum Flight Duration",
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.FromHex("#919191"),
                    Margin = new Thickness(4, 0, 0, 0)
                };
                layout.Children.Add(placeholderLabel);

                var iconLabel = new Label
                {
                    Text = "\uE878",
                    Opacity = 0.54
                };
                iconLabel.Style = (Style)this.FindResource("IconLabelStyle");
                layout.Children.Add(iconLabel);

                return layout;
            });
        }

        private DataTemplate CreateTicketImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var border = new RadBorder();
                border.Style = (Style)this.FindResource("DefaultImageBorderStyle");

                var image = new Image();
                image.Style = (Style)this.FindResource("DefaultImageStyle");
                // The binding path is resolved against each item's BindingContext, and TicketImage
                // passes through the converter before it reaches Source; a missing converter
                // resource leaves the binding with no converter.
                image.SetBinding(Image.SourceProperty, new Binding("TicketImage", converter: (IValueConverter)this.FindResource("ImageSourceConverter")));

                border.Content = image;
                return border;
            });
        }

        /// <summary>
        /// Checks the view's own dictionary first, so a local entry overrides an application entry
        /// with the same key; returns null when neither has the key.
        /// </summary>
        private object FindResource(string key)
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

            return null;
        }
    }
}
