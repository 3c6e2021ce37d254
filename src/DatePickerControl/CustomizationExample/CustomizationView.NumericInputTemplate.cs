/*
 * Builds, in code, a control template for a Telerik numeric input: a three-column Grid holding a
 * decrease button, an entry and an increase button. Each child gets TemplateBindings to the
 * templated control's properties, so text, commands, value and style class come from whichever
 * control applies the template. The entry is registered in a name scope on the grid as
 * "PART_Entry" so it can be found by that name.
 */
using System.Collections.Generic;

using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;

using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TORRIVEX.Examples.DatePickerControl.CustomizationExample
{
	public partial class CustomizationView : ContentView
	{
		private object LoadNumericInputTemplate()
		{
			// No Grid.SetColumn call here, so this button stays in column 0.
			var decreaseButton = new NumericInputButton
			{
				AutomationId = "NumericDecreaseButton",
				StyleClass = new List<string> { "DefaultNumericInputButtonStyle" }
			};
			decreaseButton.SetBinding(Button.TextProperty, new TemplateBinding("DecreaseButtonText"));
			decreaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("DecreaseCommand"));
			decreaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			var decreaseHelpText = new OnPlatform<string>
			{
				Platforms =
				{
					new On { Platform = new string[] { "UWP" }, Value = "NumericDecreaseButton" },
					new On { Platform = new string[] { "iOS" }, Value = "NumericDecreaseButton" }
				}
			};
			// The cast resolves the OnPlatform value for the running platform; only UWP and iOS
			// have entries.
			AutomationProperties.SetHelpText(decreaseButton, (string)decreaseHelpText);

			var entry = new NumericInputEntry
			{
				AutomationId = "NumericEntry",
				StyleClass = new List<string> { "DefaultNumericInputEntryStyle" }
			};
			Grid.SetColumn(entry, 1);
			// TwoWay lets text typed into the entry flow back to the control's Value, not just
			// display it.
			entry.SetBinding(RadEntry.TextProperty, new TemplateBinding("Value", BindingMode.TwoWay));
			// Binding InputTransparent to IsReadOnly makes a read-only control ignore touches on
			// the entry.
			entry.SetBinding(VisualElement.InputTransparentProperty, new TemplateBinding("IsReadOnly"));
			entry.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));

			var increaseButton = new NumericInputButton
			{
				AutomationId = "NumericIncreaseButton",
				StyleClass = new List<string> { "DefaultNumericInputButtonStyle" }
			};
			Grid.SetColumn(increaseButton, 2);
			increaseButton.SetBinding(Button.TextProperty, new TemplateBinding("IncreaseButtonText"));
			increaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("IncreaseCommand"));
			increaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			var increaseHelpText = new OnPlatform<string>
			{
				Platforms =
				{
					new On { Platform = new string[] { "iOS" }, Value = "NumericIncreaseButton" },
					new On { Platform = new string[] { "UWP" }, Value = "NumericIncreaseButton" }
				}
			};
			AutomationProperties.SetHelpText(increaseButton, (string)increaseHelpText);

			// The middle entry column is a fixed 50 on iOS and Android and sizes to its content on
			// UWP; the button columns size to their content.
			var grid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = new OnPlatform<GridLength>
						{
							Platforms =
							{
								new On { Platform = new string[] { "iOS", "Android" }, Value = "50" },
								new On { Platform = new string[] { "UWP" }, Value = "Auto" }
							}
						}
					},
					new ColumnDefinition { Width = GridLength.Auto }
				}
			};

			var nameScope = new NameScope();
			NameScope.SetNameScope(grid, nameScope);
			((INameScope)nameScope).RegisterName("PART_Entry", entry);
			// An existing StyleId is kept; only an unset one takes the part name.
			if (entry.StyleId == null)
			{
				entry.StyleId = "PART_Entry";
			}

			// Add order does not decide layout, since each child's column is set explicitly.
			grid.Children.Add(decreaseButton);
			grid.Children.Add(entry);
			grid.Children.Add(increaseButton);
			return grid;
		}
	}
}
