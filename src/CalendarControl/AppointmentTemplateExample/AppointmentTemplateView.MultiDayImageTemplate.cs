/*
 * Builds in code a template view: a padded two-row grid holding a 25x25 image above a title label,
 * both filled by bindings. The label's style is found by key through the label and grid resources,
 * then through parentValues in order, then the current application's resources; if none has it, a
 * KeyNotFoundException is thrown.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    public partial class AppointmentTemplateView : ContentView
    {
        private sealed partial class MultiDayImageTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var rootGrid = new Grid();
                rootGrid.Padding = new Thickness(2.0);

                // Row definitions
                rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // A RowDefinition with no height is star-sized, so the label row takes whatever
                // space the auto-sized image row leaves.
                rootGrid.RowDefinitions.Add(new RowDefinition());

                // Image
                var img = new Image();
                img.SetBinding(Image.SourceProperty, "Source");
                img.HorizontalOptions = LayoutOptions.Start;
                img.HeightRequest = 25.0;
                img.WidthRequest = 25.0;
                img.Margin = new Thickness(0, 0, 0, 10);

                // Add the image
                rootGrid.Children.Add(img);

                // Label
                var lbl = new Label();
                Grid.SetRow(lbl, 1);
                lbl.SetBinding(Label.TextProperty, "Title");
                lbl.SetBinding(Label.TextColorProperty, "TitleTextColor");
                // The grid is not yet attached to any parent here, so only these two elements,
                // parentValues and the application can supply the style.
                lbl.Style = FindStyle("MultiDayTitleLabel", lbl, rootGrid);
                lbl.Margin = new Thickness(0, 0, 0, 4);
                rootGrid.Children.Add(lbl);

                return rootGrid;
            }

            private Style FindStyle(string key, params object[] localValues)
            {
                // Local values come first, so the nearest element wins a duplicate key; a null
                // parentValues counts as empty.
                var candidates = localValues.Concat(parentValues ?? new object[0]);
                foreach (var value in candidates)
                {
                    if (value is VisualElement element
                        && element.Resources != null
                        && element.Resources.TryGetValue(key, out var resource))
                    {
                        // A resource under this key that is not a Style throws
                        // InvalidCastException.
                        return (Style)resource;
                    }
                }

                var application = Application.Current;
                if (application != null
                    && application.Resources != null
                    && application.Resources.TryGetValue(key, out var applicationResource))
                {
                    return (Style)applicationResource;
                }

                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }

        private sealed partial class MultiDayImageTemplateLoader
        {
            /// <summary>
            /// Searched in array order after the template's own elements.
            /// </summary>
            internal object[] parentValues;
            internal AppointmentTemplateView root;

            public MultiDayImageTemplateLoader()
            {
            }
        }
    }
}
