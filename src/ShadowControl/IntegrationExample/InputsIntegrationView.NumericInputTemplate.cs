/*
 * Builds the visual tree for a numeric input control template in code: a fixed-height,
 * three-column grid with an entry and decrease and increase buttons, each wrapped in a shadow.
 * LoadDataTemplate registers the entry as "PART_Entry" in a new name scope and uses
 * TemplateBinding to tie the entry text, read-only state and button commands to the templated
 * parent. FindButtonWidth sets both button column widths from a "ButtonWidth" resource, so
 * parentValues must be assigned before LoadDataTemplate runs.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Internals;

using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Telerik.XamarinForms.Primitives;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
    public partial class InputsIntegrationView : ContentView
    {
        private sealed partial class NumericInputControlTemplate
        {
            /// <summary>
            /// Searched in array order by FindButtonWidth; entries that are not VisualElements are
            /// skipped, and a null array makes the foreach throw.
            /// </summary>
            internal object[] parentValues;
            internal InputsIntegrationView root;

            internal object LoadDataTemplate()
            {
                // The star column takes whatever width is left after both button columns and the
                // two 8-unit gaps.
                ColumnDefinition _firstColumnDefinition = new ColumnDefinition()
                {
                    Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*"),
                };
                // Each call repeats the same resource search, so both button columns get the same
                // width.
                ColumnDefinition _secondColumnDefinition = new ColumnDefinition()
                {
                    Width = FindButtonWidth()
                };
                ColumnDefinition _lastColumnDefinition = new ColumnDefinition()
                {
                    Width = FindButtonWidth()
                };
                Grid rootGrid = new Grid();
                INameScope nameScope = new NameScope();
                // Giving the root grid its own name scope keeps the "PART_Entry" registration
                // local to this template instance.
                NameScope.SetNameScope(rootGrid, nameScope);

                RadShadow shadow0 = new RadShadow();

                var Entry = new NumericInputEntry
                {
                    StyleId = "PART_Entry",
                    AutomationId = "NumericEntry"
                };
                nameScope.RegisterName("PART_Entry", Entry);
                Entry.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#121212"));
                // TwoWay means edits typed into the entry are written back to the templated
                // parent's Value, not just displayed.
                Entry.SetBinding(RadEntry.TextProperty, new TemplateBinding("Value", BindingMode.TwoWay));
                // While IsReadOnly is true, the entry ignores input but still shows the bound
                // value.
                Entry.SetBinding(VisualElement.InputTransparentProperty, new TemplateBinding("IsReadOnly"));

                // For example, with 44-unit buttons on a 300-unit-wide control, the entry column
                // gets 300 - 44 - 44 - 8 - 8 = 156.
                rootGrid.ColumnSpacing = 8D;
                rootGrid.HeightRequest = 44D;

                rootGrid.ColumnDefinitions.Add(_firstColumnDefinition);
                rootGrid.ColumnDefinitions.Add(_secondColumnDefinition);
                rootGrid.ColumnDefinitions.Add(_lastColumnDefinition);

                // No column is set, so this shadow sits in column 0 with its default settings.
                shadow0.Content = Entry;
                rootGrid.Children.Add(shadow0);

                RadShadow shadow1 = new RadShadow();
                Grid.SetColumn(shadow1, 1);
                shadow1.CornerRadius = 2D;
                shadow1.ShadowOpacity = 0.15D;
                // The offset is resolved for the running platform; a platform not listed gets the
                // OnPlatform default, which is 0 here.
                shadow1.OffsetY = new OnPlatform<double>
                {
                    Platforms =
                    {
                        new On
                        {
                            Platform = new List<string> { "iOS" },
                            Value = 3D
                        },
                        new On
                        {
                            Platform = new List<string> { "Android" },
                            Value = 5D
                        },
                        new On
                        {
                            Platform = new List<string> { "UWP" },
                            Value = 2.5D
                        }
                    }
                };

                var Decrease = new NumericInputButton
                {
                    AutomationId = "NumericDecreaseButton",
                    CornerRadius = 2,
                    FontSize = 24D,
                    Text = "-"
                };
                Decrease.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#F8F8F8"), Color.FromHex("#5A595D"));
                // The button runs the templated parent's DecreaseCommand, and its enabled state
                // follows that command's CanExecute.
                Decrease.SetBinding(Button.CommandProperty, new TemplateBinding("DecreaseCommand"));
                // Color.Default in the light theme leaves the platform's normal text color
                // unchanged.
                Decrease.SetAppThemeColor(Button.TextColorProperty, Color.Default, Color.White);

                shadow1.Content = Decrease;

                rootGrid.Children.Add(shadow1);

                // Same shadow setup as column 1, so both buttons look alike.
                RadShadow shadow2 = new RadShadow();
                Grid.SetColumn(shadow2, 2);
                shadow2.CornerRadius = 2D;
                shadow2.ShadowOpacity = 0.15D;
                shadow2.OffsetY = new OnPlatform<double>
                {
                    Platforms =
                    {
                        new On
                        {
                            Platform = new List<string> { "iOS" },
                            Value = 3D
                        },
                        new On
                        {
                            Platform = new List<string> { "Android" },
                            Value = 5D
                        },
                        new On
                        {
                            Platform = new List<string> { "UWP" },
                            Value = 2.5D
                        }
                    }
                };

                var Increase = new NumericInputButton
                {
                    AutomationId = "NumericIncreaseButton",
                    CornerRadius = 2,
                    FontSize = 24D,
                    Text = "+"
                };
                Increase.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#F8F8F8"), Color.FromHex("#5A595D"));
                Increase.SetBinding(Button.CommandProperty, new TemplateBinding("IncreaseCommand"));
                Increase.SetAppThemeColor(Button.TextColorProperty, Color.Default, Color.White);

                shadow2.Content = Increase;

                rootGrid.Children.Add(shadow2);
                // Returned as object to suit the template loader signature; children were added in
                // column order 0, 1, 2.
                return rootGrid;
            }

            private GridLength FindButtonWidth()
            {
                foreach (object parent in parentValues)
                {
                    // The first element in parentValues that defines the key wins, so nearer
                    // resources override the application-level value.
                    if (parent is VisualElement element && element.Resources.TryGetValue("ButtonWidth", out object value))
                    {
                        // The cast throws if the resource is not a GridLength.
                        return (GridLength)value;
                    }
                }

                // This is the fallback when no parent defines the key; the indexer throws if the
                // application resources lack it too.
                return (GridLength)Application.Current.Resources["ButtonWidth"];
            }
        }
    }
}
