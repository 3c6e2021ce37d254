/*
 * Builds the control template for a numeric input: a three-column grid holding a decrease button,
 * a numeric entry and an increase button, each wired to the templated control through template
 * bindings. CreateNumericInputTemplate hands the content factory to ControlTemplate. The factory
 * registers the entry in a name scope and binds text, commands, read-only state and style classes.
 */
using System;
using System.Collections.Generic;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TORRIVEX.Examples.TemplatedPickerControl.ConfigurationExample {
	public partial class ConfigurationView : ContentView {
		static ControlTemplate CreateNumericInputTemplate () {
			// Passing the factory method instead of a built grid lets each use of the template
			// construct its own child tree.
			return new ControlTemplate (CreateNumericInputTemplateContent);
		}

		static Grid CreateNumericInputTemplateContent () {
			var grid = new Grid ();
			// The name scope on the grid lets the templated control find the entry by the name
			// PART_Entry.
			INameScope nameScope = new NameScope ();
			NameScope.SetNameScope (grid, nameScope);

			var entry = new NumericInputEntry ();
			nameScope.RegisterName ("PART_Entry", entry);
			if (entry.StyleId == null) {
				entry.StyleId = "PART_Entry";
			}

			// The buttons size to their content and the entry fills the rest; the decrease button
			// has no column set, so it stays in column 0.
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });

			var decreaseButton = new NumericInputButton ();
			decreaseButton.SetBinding (Button.TextProperty, new TemplateBinding ("DecreaseButtonText"));
			decreaseButton.SetBinding (Button.CommandProperty, new TemplateBinding ("DecreaseCommand"));
			decreaseButton.StyleClass = new List<string> { "DefaultNumericInputButtonStyle" };
			decreaseButton.SetBinding (StyleManager.InheritedStyleClassProperty, new TemplateBinding ("ActualStyleClass"));
			decreaseButton.AutomationId = "NumericDecreaseButton";
			AutomationProperties.SetHelpText (decreaseButton, OnPlatforms ("NumericDecreaseButton", Device.UWP, Device.iOS));
			grid.Children.Add (decreaseButton);

			Grid.SetColumn (entry, 1);
			entry.StyleClass = new List<string> { "DefaultNumericInputEntryStyle" };
			// OneWay means changes to Value update the entry text, but typing does not write back
			// through this binding.
			entry.SetBinding (RadEntry.TextProperty, new TemplateBinding ("Value", BindingMode.OneWay));
			entry.SetBinding (VisualElement.InputTransparentProperty, new TemplateBinding ("IsReadOnly"));
			entry.SetBinding (StyleManager.InheritedStyleClassProperty, new TemplateBinding ("ActualStyleClass"));
			entry.AutomationId = "NumericEntry";
			grid.Children.Add (entry);

			var increaseButton = new NumericInputButton ();
			Grid.SetColumn (increaseButton, 2);
			increaseButton.SetBinding (Button.TextProperty, new TemplateBinding ("IncreaseButtonText"));
			increaseButton.SetBinding (Button.CommandProperty, new TemplateBinding ("IncreaseCommand"));
			increaseButton.StyleClass = new List<string> { "DefaultNumericInputButtonStyle" };
			increaseButton.SetBinding (StyleManager.InheritedStyleClassProperty, new TemplateBinding ("ActualStyleClass"));
			increaseButton.AutomationId = "NumericIncreaseButton";
			AutomationProperties.SetHelpText (increaseButton, OnPlatforms ("NumericIncreaseButton", Device.iOS, Device.UWP));
			grid.Children.Add (increaseButton);

			return grid;
		}

		static string OnPlatforms (string value, params string[] platforms) {
			// On iOS, IndexOf finds the platform and the value is returned; on Android it gives
			// -1, so null is returned and no help text is set.
			return Array.IndexOf (platforms, Device.RuntimePlatform) >= 0 ? value : null;
		}
	}
}
