using System.CodeDom.Compiler;
using System.Collections.Generic;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DatePickerControl.ConfigurationExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConfigurationView : ContentView
	{
		public ConfigurationView()
		{
			this.InitializeComponent();
		}

		private void __InitComponentRuntime()
		{
			Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ConfigurationView));
			pageContent = NameScopeExtensions.FindByName<ContentView>((Element)(object)this, "pageContent");
		}

		private static Grid LoadNumericInputTemplate()
		{
			var decreaseButton = new NumericInputButton();
			var entry = new NumericInputEntry();
			var increaseButton = new NumericInputButton();
			var grid = new Grid();

			var nameScope = new NameScope();
			NameScope.SetNameScope(grid, nameScope);
			((INameScope)nameScope).RegisterName("PART_Entry", entry);
			if (entry.StyleId == null)
			{
				entry.StyleId = "PART_Entry";
			}

			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			var middleColumnWidth = new OnPlatform<GridLength>();
			middleColumnWidth.Platforms.Add(new On { Platform = new List<string> { "iOS", "Android" }, Value = new GridLength(50) });
			middleColumnWidth.Platforms.Add(new On { Platform = new List<string> { "UWP" }, Value = GridLength.Auto });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = middleColumnWidth });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			decreaseButton.SetBinding(Button.TextProperty, new TemplateBinding("DecreaseButtonText"));
			decreaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("DecreaseCommand"));
			decreaseButton.StyleClass = new List<string> { "DefaultNumericInputButtonStyle" };
			decreaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			decreaseButton.AutomationId = "NumericDecreaseButton";
			var decreaseHelpText = new OnPlatform<string>();
			decreaseHelpText.Platforms.Add(new On { Platform = new List<string> { "UWP" }, Value = "NumericDecreaseButton" });
			decreaseHelpText.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = "NumericDecreaseButton" });
			AutomationProperties.SetHelpText(decreaseButton, decreaseHelpText);
			grid.Children.Add(decreaseButton);

			Grid.SetColumn(entry, 1);
			entry.StyleClass = new List<string> { "DefaultNumericInputEntryStyle" };
			entry.SetBinding(RadEntry.TextProperty, new TemplateBinding("Value", BindingMode.TwoWay));
			entry.SetBinding(VisualElement.InputTransparentProperty, new TemplateBinding("IsReadOnly"));
			entry.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			entry.AutomationId = "NumericEntry";
			grid.Children.Add(entry);

			Grid.SetColumn(increaseButton, 2);
			increaseButton.SetBinding(Button.TextProperty, new TemplateBinding("IncreaseButtonText"));
			increaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("IncreaseCommand"));
			increaseButton.StyleClass = new List<string> { "DefaultNumericInputButtonStyle" };
			increaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
			increaseButton.AutomationId = "NumericIncreaseButton";
			var increaseHelpText = new OnPlatform<string>();
			increaseHelpText.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = "NumericIncreaseButton" });
			increaseHelpText.Platforms.Add(new On { Platform = new List<string> { "UWP" }, Value = "NumericIncreaseButton" });
			AutomationProperties.SetHelpText(increaseButton, increaseHelpText);
			grid.Children.Add(increaseButton);

			return grid;
		}
	}
}
