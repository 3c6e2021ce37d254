/*
 * Builds in code the content of a picker's selector: a scroll view stacking a row of size circles,
 * a thin separator and a row of color swatches. Each element binds to a property named after its
 * size or color string on the inherited binding context. Taps run SelectSizeCommand or
 * SelectColorCommand with that property's value as the parameter. Every style is looked up by key
 * through FindStyle, first in the resources of the elements in parentValues and then in the
 * application's resources. So parentValues should be filled before LoadDataTemplate runs if the
 * styles live in parent resources.
 */
using System.Collections.Generic;

using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TemplatedPickerControl.FirstLookExample
{
    public partial class FirstLookView : ContentView
    {
        private sealed partial class SizeAndColorSelectorTemplateLoader
        {
            /// <summary>
            /// Elements whose resource dictionaries FindStyle searches, in array order. A null
            /// array skips straight to the application resources.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Each call builds a fresh element tree and returns it typed as object.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var sizesLayout = new FlexLayout()
                {
                    Style = FindStyle("DefaultFlexLayoutStyle"),
                    HorizontalOptions = LayoutOptions.Start,
                    Children =
                    {
                        CreateSizeFrame("XS"),
                        CreateSizeFrame("S"),
                        CreateSizeFrame("M"),
                        CreateSizeFrame("L"),
                        CreateSizeFrame("XL"),
                        CreateSizeFrame("XXL")
                    }
                };

                var separator = new BoxView()
                {
                    HeightRequest = 1,
                    HorizontalOptions = LayoutOptions.Fill,
                    Margin = new Thickness(20, 0, 20, 0)
                };
                // The separator color follows the app theme: #EAEAEA in light mode and #373737 in
                // dark mode.
                separator.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#EAEAEA"), Color.FromHex("#373737"));

                var colorsLayout = new FlexLayout()
                {
                    Style = FindStyle("DefaultFlexLayoutStyle"),
                    Children =
                    {
                        CreateColorFrame("Blue"),
                        CreateColorFrame("Yellow"),
                        CreateColorFrame("Purple"),
                        CreateColorFrame("Orange"),
                        CreateColorFrame("LightGray"),
                        CreateColorFrame("DarkGray")
                    }
                };

                // The sizes, separator and colors are stacked vertically in that order, and the
                // scroll view lets them scroll if they do not fit.
                return new ScrollView()
                {
                    Content = new StackLayout()
                    {
                        Children =
                        {
                            sizesLayout,
                            separator,
                            colorsLayout
                        }
                    }
                };
            }

            private Frame CreateSizeFrame(string size)
            {
                var label = new Label()
                {
                    Style = FindStyle("DefaltSizeLabelStyle")
                };
                // The path joins the size with a member name. For example, "M" gives "M.Name", so
                // the binding context needs one property per size.
                label.SetBinding(Label.TextProperty, size + ".Name");
                label.SetBinding(Label.TextColorProperty, size + ".TextColor");

                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "SelectSizeCommand");
                // The path is the size string itself, so the parameter is the object held in that
                // property (for example the value of "M"), not the text "M".
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, size);

                var frame = new Frame()
                {
                    Style = FindStyle("SizeCircleStyle"),
                    Content = label
                };
                // The background is bound rather than styled, so it changes whenever the bound
                // object's BackgroundColor changes.
                frame.SetBinding(VisualElement.BackgroundColorProperty, size + ".BackgroundColor");
                frame.GestureRecognizers.Add(tapGesture);

                return frame;
            }

            private Frame CreateColorFrame(string color)
            {
                var circle = new BoxView()
                {
                    Style = FindStyle("SmallCircleStyle")
                };
                circle.SetBinding(VisualElement.BackgroundColorProperty, color + ".Color");
                // Gives each swatch a stable id equal to its color name, such as "Blue", for UI
                // automation.
                circle.AutomationId = color;

                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "SelectColorCommand");
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, color);
                // The tap is attached to the inner circle, not to the border or the outer frame.
                circle.GestureRecognizers.Add(tapGesture);

                var border = new RadBorder()
                {
                    Style = FindStyle("DefaultBoxViewBorderStyle"),
                    Content = circle
                };
                border.SetBinding(RadBorder.BorderColorProperty, color + ".BorderColor");

                return new Frame()
                {
                    Style = FindStyle("DefaultFrameStyle"),
                    Content = border
                };
            }

            private Style FindStyle(string key)
            {
                // The first match wins, so a key defined on a parent overrides the same key in the
                // application resources.
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        // Entries that are not VisualElements, or that have no resources, are
                        // skipped.
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        {
                            // The cast throws if the resource under this key is not a Style.
                            return (Style)value;
                        }
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                {
                    return (Style)appValue;
                }

                // Reached only when no parent and no application dictionary holds the key, so a
                // misspelled key fails at build time instead of leaving the element unstyled.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
