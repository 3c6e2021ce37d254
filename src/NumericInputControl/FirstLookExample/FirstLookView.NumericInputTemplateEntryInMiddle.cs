/*
 * Builds a three-column grid of a minus button, a numeric entry and a plus button for use as
 * template content. Sizes come from resources looked up first in this view, then in the
 * application. Commands, value, read-only state and style class reach the children through
 * template bindings, which resolve against the templated parent.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Forms;

namespace TORRIVEX.Examples.NumericInputControl.FirstLookExample
{
	public partial class FirstLookView : ContentView
	{
		private View CreateNumericInputTemplateContent()
		{
			// The two outer columns share the ButtonWidth resource, and the middle star column
			// takes the remaining width.
			var root = new Grid
			{
				ColumnSpacing = ToDouble(FindStaticResource("Spacing")),
				HeightRequest = ToDouble(FindStaticResource("Height")),
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = (GridLength)FindStaticResource("ButtonWidth") },
					new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") },
					new ColumnDefinition { Width = (GridLength)FindStaticResource("ButtonWidth") }
				}
			};

			var entry = new NumericInputEntry { AutomationId = "NumericEntry" };

			// The entry is registered as PART_Entry in a name scope attached to the grid, so it
			// can be found by that name from the root.
			var nameScope = new Xamarin.Forms.Internals.NameScope();
			Xamarin.Forms.Internals.NameScope.SetNameScope(root, nameScope);
			((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("PART_Entry", entry);
			// An existing StyleId is kept; only a null one is set to the part name.
			if (entry.StyleId == null)
			{
				entry.StyleId = "PART_Entry";
			}

			var decreaseButton = new NumericInputButton { AutomationId = "NumericDecreaseButton" };
			Grid.SetColumn(decreaseButton, 0);
			decreaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("DecreaseCommand"));
			decreaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			decreaseButton.WidthRequest = 70;
			decreaseButton.Text = "-";
			decreaseButton.StyleClass = new List<string> { "CustomNumericInputButtonStyle" };
			root.Children.Add(decreaseButton);

			Grid.SetColumn(entry, 1);
			entry.StyleClass = new List<string> { "CustomNumericInputEntryStyle" };
			// The binding is two-way, so text typed into the entry is written back to Value.
			entry.SetBinding(RadEntry.TextProperty, new TemplateBinding("Value", BindingMode.TwoWay));
			// While IsReadOnly is true, the entry is input transparent and receives no input.
			entry.SetBinding(VisualElement.InputTransparentProperty, new TemplateBinding("IsReadOnly"));
			entry.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			root.Children.Add(entry);

			var increaseButton = new NumericInputButton { AutomationId = "NumericIncreaseButton" };
			Grid.SetColumn(increaseButton, 2);
			increaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("IncreaseCommand"));
			increaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			increaseButton.WidthRequest = 70;
			increaseButton.Text = "+";
			increaseButton.StyleClass = new List<string> { "CustomNumericInputButtonStyle" };
			root.Children.Add(increaseButton);

			return root;
		}

		private static double ToDouble(object value)
		{
			// An OnPlatform value converts implicitly to the double for the running platform.
			if (value is OnPlatform<double> onPlatform)
			{
				return onPlatform;
			}

			// Any other value must be a boxed double; a boxed int, for example, throws
			// InvalidCastException.
			return (double)value;
		}

		private object FindStaticResource(string key)
		{
			object value;
			// The view's own resources take precedence over the application's for the same key.
			if (Resources != null && Resources.TryGetValue(key, out value))
			{
				return value;
			}

			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}

			throw new KeyNotFoundException("StaticResource not found for key " + key);
		}
	}
}
