using System.Collections.Generic;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TORRIVEX.Examples.NumericInputControl.FirstLookExample
{
    public partial class FirstLookView : ContentView
    {
        private View CreateNumericInputTemplateContent()
        {
            var numericInputEntry = new NumericInputEntry();
            var grid = new Grid();

            // The name scope is attached to the grid, so looking up "PART_Entry" from the grid
            // resolves to this entry; StyleId is set only if nothing has assigned one yet.
            var nameScope = new NameScope();
            NameScope.SetNameScope(grid, nameScope);
            ((INameScope)nameScope).RegisterName("PART_Entry", numericInputEntry);
            if (numericInputEntry.StyleId == null)
            {
                numericInputEntry.StyleId = "PART_Entry";
            }

            grid.ColumnSpacing = ToDouble(this.FindResource("Spacing"));
            grid.HeightRequest = ToDouble(this.FindResource("Height"));
            // Column 0 is star-sized and takes whatever width the two button columns leave over.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)this.FindResource("ButtonWidth") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)this.FindResource("ButtonWidth") });

            numericInputEntry.AutomationId = "NumericEntry";
            numericInputEntry.StyleClass = new List<string> { "CustomNumericInputEntryStyle" };
            // One-way, so the parent's Value reaches the entry text but typing does not write back
            // through this binding.
            numericInputEntry.SetBinding(RadEntry.TextProperty, new TemplateBinding("Value", BindingMode.OneWay));
            // While the parent is read-only the entry becomes input-transparent and ignores
            // touches.
            numericInputEntry.SetBinding(VisualElement.InputTransparentProperty, new TemplateBinding("IsReadOnly"));
            numericInputEntry.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
            grid.Children.Add(numericInputEntry);

            var decreaseButton = new NumericInputButton();
            decreaseButton.AutomationId = "NumericDecreaseButton";
            Grid.SetColumn(decreaseButton, 1);
            decreaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("DecreaseCommand"));
            // This fixed width applies whatever the "ButtonWidth" column resource specifies.
            decreaseButton.WidthRequest = 70d;
            decreaseButton.Text = "Down";
            decreaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
            decreaseButton.StyleClass = new List<string> { "CustomNumericInputButtonStyle" };
            grid.Children.Add(decreaseButton);

            var increaseButton = new NumericInputButton();
            increaseButton.AutomationId = "NumericIncreaseButton";
            Grid.SetColumn(increaseButton, 2);
            increaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("IncreaseCommand"));
            increaseButton.WidthRequest = 70d;
            increaseButton.Text = "Up";
            increaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
            increaseButton.StyleClass = new List<string> { "CustomNumericInputButtonStyle" };
            grid.Children.Add(increaseButton);

            return grid;
        }

        /// <summary>
        /// An OnPlatform resource converts implicitly to the current platform's value; anything
        /// else must be a boxed double, so a boxed int throws InvalidCastException.
        /// </summary>
        private static double ToDouble(object value)
        {
            if (value is OnPlatform<double> onPlatform)
            {
                return onPlatform;
            }

            return (double)value;
        }

        private object FindResource(string key)
        {
            object value;
            // The view's own resources are checked first, so they take precedence over application
            // resources with the same key.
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
