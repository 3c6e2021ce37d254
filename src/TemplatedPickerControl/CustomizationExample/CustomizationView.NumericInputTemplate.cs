#pragma warning disable 1591

namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample {
    using System.Collections.Generic;
    using Telerik.XamarinForms.Common;
    using Telerik.XamarinForms.Input;
    using Telerik.XamarinForms.Input.NumericInput;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;
    
    
    public partial class CustomizationView : global::Xamarin.Forms.ContentView {
        
        /// <summary>
        /// Loads this view's XAML into the instance at run time.
        /// </summary>
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CustomizationView));
        }

        /// <summary>
        /// Builds the control template: decrease button, entry and increase button in one row, each
        /// bound to properties of the templated control.
        /// </summary>
        private sealed class NumericInputControlTemplateLoader {
            internal object[] parentValues;
            internal CustomizationView root;

            internal object LoadDataTemplate() {
                // Makes a binding to the templated control's property at path. ProvideValue gets a
                // null service provider, so the extension must work without one.
                BindingBase TemplateBindingTo(string path, BindingMode mode = BindingMode.Default) {
                    var extension = new TemplateBindingExtension { Path = path, Mode = mode };
                    return ((IMarkupExtension<BindingBase>)extension).ProvideValue(null);
                }

                var grid = new Grid();
                var entry = new NumericInputEntry();

                // The scope lives on the grid, so looking up "PART_Entry" by name on this
                // template's root returns the entry. Renaming it breaks that lookup.
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);
                nameScope.RegisterName("PART_Entry", entry);
                // An existing StyleId is kept. Otherwise the entry takes its registered name.
                if (entry.StyleId == null)
                    entry.StyleId = "PART_Entry";

                // Auto, Star, Auto: the buttons take their natural width and the entry fills the
                // rest. With 300 units and 44-unit buttons, the entry gets 212.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var decreaseButton = new NumericInputButton();
                decreaseButton.SetBinding(Button.TextProperty, TemplateBindingTo("DecreaseButtonText"));
                decreaseButton.SetBinding(Button.CommandProperty, TemplateBindingTo("DecreaseCommand"));
                decreaseButton.StyleClass = new List<string>(1) { "DefaultNumericInputButtonStyle" };
                decreaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, TemplateBindingTo("ActualStyleClass"));
                decreaseButton.SetValue(Element.AutomationIdProperty, "NumericDecreaseButton");

                // Help text is given only for UWP and iOS. On other platforms the conversion falls
                // back to the unset Default.
                var decreaseHelpText = new OnPlatform<string>();
                decreaseHelpText.Platforms.Add(new On { Platform = new List<string>(1) { "UWP" }, Value = "NumericDecreaseButton" });
                decreaseHelpText.Platforms.Add(new On { Platform = new List<string>(1) { "iOS" }, Value = "NumericDecreaseButton" });
                // The string conversion picks the platform value once, when the template loads.
                decreaseButton.SetValue(AutomationProperties.HelpTextProperty, (string)decreaseHelpText);

                // No column is set, so the decrease button stays in column 0.
                grid.Children.Add(decreaseButton);

                entry.SetValue(Grid.ColumnProperty, 1);
                entry.StyleClass = new List<string>(1) { "DefaultNumericInputEntryStyle" };
                // Two-way, so typing writes back to the control's Value and changes to Value
                // refresh the text.
                entry.SetBinding(RadEntry.TextProperty, TemplateBindingTo("Value", BindingMode.TwoWay));
                // A read-only control makes the entry ignore touch while still showing the value.
                entry.SetBinding(VisualElement.InputTransparentProperty, TemplateBindingTo("IsReadOnly"));
                entry.SetBinding(StyleManager.InheritedStyleClassProperty, TemplateBindingTo("ActualStyleClass"));
                entry.SetValue(Element.AutomationIdProperty, "NumericEntry");

                grid.Children.Add(entry);

                var increaseButton = new NumericInputButton();
                increaseButton.SetValue(Grid.ColumnProperty, 2);
                increaseButton.SetBinding(Button.TextProperty, TemplateBindingTo("IncreaseButtonText"));
                increaseButton.SetBinding(Button.CommandProperty, TemplateBindingTo("IncreaseCommand"));
                increaseButton.StyleClass = new List<string>(1) { "DefaultNumericInputButtonStyle" };
                increaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, TemplateBindingTo("ActualStyleClass"));
                increaseButton.SetValue(Element.AutomationIdProperty, "NumericIncreaseButton");

                var increaseHelpText = new OnPlatform<string>();
                increaseHelpText.Platforms.Add(new On { Platform = new List<string>(1) { "iOS" }, Value = "NumericIncreaseButton" });
                increaseHelpText.Platforms.Add(new On { Platform = new List<string>(1) { "UWP" }, Value = "NumericIncreaseButton" });
                increaseButton.SetValue(AutomationProperties.HelpTextProperty, (string)increaseHelpText);

                grid.Children.Add(increaseButton);

                return grid;
            }
        }

        private sealed partial class du {
            internal object[] parentValues;
            internal CustomizationView root;
        }
    }
}
