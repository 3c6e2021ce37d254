using System.Collections.Generic;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TORRIVEX.Examples.NumericInputControl.FirstLookExample {
	public partial class FirstLookView : ContentView {
		private View CreateNumericInputTemplateContent () {
			NumericInputEntry entry = new NumericInputEntry ();
			Grid grid = new Grid ();

			// The entry is registered as "PART_Entry" in a name scope set on the grid, so the
			// entry can be looked up by that name from the grid. Its StyleId is set to the same
			// name only if it has none.
			NameScope nameScope = new NameScope ();
			NameScope.SetNameScope (grid, nameScope);
			((INameScope)nameScope).RegisterName ("PART_Entry", entry);
			if (entry.StyleId == null) {
				entry.StyleId = "PART_Entry";
			}

			// If a key is found in neither dictionary, FindTemplateResource returns null, and this
			// cast and the GridLength casts below throw.
			grid.ColumnSpacing = ToDouble (FindTemplateResource ("Spacing"));
			grid.HeightRequest = ToDouble (FindTemplateResource ("Height"));
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = (GridLength)FindTemplateResource ("ButtonWidth") });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = (GridLength)FindTemplateResource ("ButtonWidth") });
			// Star sizing lets the entry take whatever width the two button columns leave.
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter ().ConvertFromInvariantString ("*") });

			NumericInputButton decreaseButton = new NumericInputButton ();
			decreaseButton.AutomationId = "NumericDecreaseButton";
			Grid.SetColumn (decreaseButton, 0);
			decreaseButton.SetBinding (Button.CommandProperty, new TemplateBinding ("DecreaseCommand"));
			// Binding ActualStyleClass makes each part inherit the control's style class in
			// addition to its own StyleClass.
			decreaseButton.SetBinding (StyleManager.InheritedStyleClassProperty, new TemplateBinding ("ActualStyleClass"));
			decreaseButton.WidthRequest = 70.0;
			decreaseButton.Text = "-";
			decreaseButton.StyleClass = new List<string> { "CustomNumericInputButtonStyle" };
			grid.Children.Add (decreaseButton);

			NumericInputButton increaseButton = new NumericInputButton ();
			increaseButton.AutomationId = "NumericIncreaseButton";
			Grid.SetColumn (increaseButton, 1);
			increaseButton.SetBinding (Button.CommandProperty, new TemplateBinding ("IncreaseCommand"));
			increaseButton.SetBinding (StyleManager.InheritedStyleClassProperty, new TemplateBinding ("ActualStyleClass"));
			increaseButton.WidthRequest = 70.0;
			increaseButton.Text = "+";
			increaseButton.StyleClass = new List<string> { "CustomNumericInputButtonStyle" };
			grid.Children.Add (increaseButton);

			entry.AutomationId = "NumericEntry";
			Grid.SetColumn (entry, 2);
			entry.StyleClass = new List<string> { "CustomNumericInputEntryStyle" };
			// TwoWay lets typed text flow back into Value. The next binding makes the entry
			// input-transparent while IsReadOnly is true.
			entry.SetBinding (RadEntry.TextProperty, new TemplateBinding ("Value", BindingMode.TwoWay));
			entry.SetBinding (VisualElement.InputTransparentProperty, new TemplateBinding ("IsReadOnly"));
			entry.SetBinding (StyleManager.InheritedStyleClassProperty, new TemplateBinding ("ActualStyleClass"));
			grid.Children.Add (entry);

			return grid;
		}

		private static double ToDouble (object value) {
			if (value is OnPlatform<double> onPlatform) {
				// The implicit conversion yields the value chosen for the running platform.
				return onPlatform;
			}
			return (double)value;
		}

		private object FindTemplateResource (string key) {
			object value;
			// The view's own resources take precedence over application-wide ones.
			if (Resources != null && Resources.TryGetValue (key, out value)) {
				return value;
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value)) {
				return value;
			}
			return null;
		}
	}
}
