/*
 * Builds the visual trees for a color picker's data templates in code, looking up each named style
 * with FindStaticResource. That lookup tries the given elements first, then the loader's
 * parentValues, then the application's resources, and throws if the key is found in none of them.
 * ColorDisplayTemplateLoader produces a tappable row showing the selected color.
 * ColorItemTemplateLoader produces one list entry made of a swatch and a name.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListPickerControl.CustomizationExample
{
    public partial class CustomizationView : ContentView
    {
        /// <summary>
        /// The first match wins, and innerParents is checked in the order given. For example,
        /// (label, grid) looks in the label's resources before the grid's.
        /// </summary>
        private static object FindStaticResource(string key, object[] parentValues, params object[] innerParents)
        {
            foreach (var parent in innerParents)
            {
                // Entries that are not VisualElements, or that have null Resources, are skipped
                // rather than causing a failure.
                if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }
            }

            // A null parentValues is allowed and simply skips this stage.
            if (parentValues != null)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }
            }

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
            {
                return applicationValue;
            }

            // A missing key throws instead of returning null, so callers casting to Style never
            // receive null from a failed lookup.
            throw new KeyNotFoundException(string.Format("StaticResource not found for key {0}", key));
        }

        private sealed partial class ColorDisplayTemplateLoader
        {
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var grid = new Grid();
                // This gives 16 units of padding on the left and right and none on the top and
                // bottom.
                grid.Padding = new Thickness(16.0, 0.0);

                var tapGestureRecognizer = new TapGestureRecognizer();
                // TemplateBinding resolves ToggleCommand on the templated parent, so a tap
                // anywhere on the grid runs that command.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("ToggleCommand"));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                var label = new Label();
                // Marking the label input-transparent lets taps on it fall through to the grid's
                // recognizer; the BoxView does the same.
                label.InputTransparent = true;
                label.Style = (Style)FindStaticResource("InputLabelStyle", this.parentValues, label, grid);
                label.Text = "Color:";
                grid.Children.Add(label);

                var boxView = new BoxView();
                boxView.InputTransparent = true;
                // Both children share the grid's single cell, and End pushes the circle to the
                // right while the label stays left.
                boxView.HorizontalOptions = LayoutOptions.End;
                boxView.Style = (Style)FindStaticResource("LargeCircleStyle", this.parentValues, boxView, grid);
                // The path is Color.Color, the Color property of the context's Color, whereas the
                // item template binds "Color" directly.
                boxView.SetBinding(VisualElement.BackgroundColorProperty, "Color.Color");
                grid.Children.Add(boxView);

                return grid;
            }
        }

        private sealed class ColorItemTemplateLoader
        {
            internal object[] parentValues;
            internal CustomizationView root;
            public ColorItemTemplateLoader()
            {
            }

            internal object LoadDataTemplate()
            {
                var stackLayout = new StackLayout();
                stackLayout.Orientation = StackOrientation.Horizontal;
                stackLayout.HorizontalOptions = LayoutOptions.Center;
                stackLayout.VerticalOptions = LayoutOptions.Center;
                stackLayout.Spacing = 16.0;
                // The fixed 120-unit width keeps every item the same width.
                stackLayout.WidthRequest = 120.0;

                var boxView = new BoxView();
                boxView.Style = (Style)FindStaticResource("SmallCircleStyle", this.parentValues, boxView, stackLayout);
                boxView.SetBinding(VisualElement.BackgroundColorProperty, "Color");
                stackLayout.Children.Add(boxView);

                var label = new Label();
                label.VerticalOptions = LayoutOptions.Center;
                label.Style = (Style)FindStaticResource("PickerLabelStyle", this.parentValues, label, stackLayout);
                label.SetBinding(Label.TextProperty, "Name");
                stackLayout.Children.Add(label);

                return stackLayout;
            }
        }

        private sealed partial class jr
        {
            internal object[] parentValues;
            internal CustomizationView root;
            public jr()
            {
            }
        }
    }
}
