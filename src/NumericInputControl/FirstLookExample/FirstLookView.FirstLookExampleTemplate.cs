/*
 * Builds the control template for a numeric input: a three-column grid holding a numeric entry and
 * plus and minus buttons. Template bindings tie these parts to the templated control's value,
 * read-only flag, commands and style class. The lambda runs each time the template is applied, so
 * each control gets its own child elements.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.NumericInputControl.FirstLookExample
{
    public partial class FirstLookView : ContentView
    {
        readonly ControlTemplate firstLookExampleTemplate = new ControlTemplate(() =>
        {
            // Spacing, height and button column widths come from application resources; a missing
            // key or a value of the wrong type throws when the template is applied, not when the
            // view is built.
            var grid = new Grid
            {
                ColumnSpacing = (double)Application.Current.Resources["Spacing"],
                HeightRequest = (double)Application.Current.Resources["Height"],
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") },
                    new ColumnDefinition { Width = (GridLength)Application.Current.Resources["ButtonWidth"] },
                    new ColumnDefinition { Width = (GridLength)Application.Current.Resources["ButtonWidth"] }
                }
            };

            // The entry is registered as PART_Entry in a name scope set on the root grid, so name
            // lookups within this template resolve to it.
            var nameScope = new NameScope();
            NameScope.SetNameScope(grid, nameScope);

            var entry = new NumericInputEntry
            {
                AutomationId = "NumericEntry",
                StyleId = "PART_Entry",
                StyleClass = new List<string>(1) { "CustomNumericInputEntryStyle" }
            };
            ((INameScope)nameScope).RegisterName("PART_Entry", entry);
            // Two-way binding sends typed text back to Value, and changes to Value show up in the
            // entry.
            entry.SetBinding(RadEntry.TextProperty, new TemplateBinding("Value", BindingMode.TwoWay));
            // When IsReadOnly is true the entry ignores touches, which blocks editing.
            entry.SetBinding(VisualElement.InputTransparentProperty, new TemplateBinding("IsReadOnly"));
            entry.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
            grid.Children.Add(entry);

            var increaseButton = new NumericInputButton
            {
                AutomationId = "NumericIncreaseButton",
                WidthRequest = 70,
                Text = "+",
                StyleClass = new List<string>(1) { "CustomNumericInputButtonStyle" }
            };
            // The entry has no column set, so it stays in column 0, the star-sized column; the
            // buttons take the two resource-sized columns.
            Grid.SetColumn(increaseButton, 1);
            increaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("IncreaseCommand"));
            increaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
            grid.Children.Add(increaseButton);

            var decreaseButton = new NumericInputButton
            {
                AutomationId = "NumericDecreaseButton",
                WidthRequest = 70,
                Text = "-",
                StyleClass = new List<string>(1) { "CustomNumericInputButtonStyle" }
            };
            Grid.SetColumn(decreaseButton, 2);
            decreaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("DecreaseCommand"));
            decreaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
            grid.Children.Add(decreaseButton);

            return grid;
        });
    }
}
