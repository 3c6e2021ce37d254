/*
 * Builds popup header templates for check-in and check-out, each wrapping a shared factory that
 * creates a bordered, centered row with an icon label followed by a caption label. Every style
 * comes from a dynamic resource key.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DatePickerControl.CustomizationExample
{
    public partial class CustomizationView : ContentView
    {
        internal static DataTemplate CreateCheckInHeaderTemplate()
        {
            // The lambda runs each time the template is instantiated, so every header gets its own
            // new views.
            return new DataTemplate(() => CreateHeader("Check In"));
        }

        internal static DataTemplate CreateCheckOutHeaderTemplate()
        {
            return new DataTemplate(() => CreateHeader("Check Out"));
        }

        private static View CreateHeader(string text)
        {
            var border = new RadBorder();
            // A dynamic resource lookup applies the style once the key resolves and follows later
            // changes to it.
            border.SetDynamicResource(VisualElement.StyleProperty, "DefaultHeaderStyle");

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center
            };

            var icon = new Label();
            icon.SetDynamicResource(VisualElement.StyleProperty, "ClockIconStyle");
            // Adding the icon first places it left of the caption in the horizontal row.
            layout.Children.Add(icon);

            var caption = new Label { Text = text };
            caption.SetDynamicResource(VisualElement.StyleProperty, "DefaultHeaderLabelStyle");
            layout.Children.Add(caption);

            border.Content = layout;
            return border;
        }
    }
}
