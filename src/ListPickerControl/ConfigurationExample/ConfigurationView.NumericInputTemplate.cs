/*
 * Builds the parts of ConfigurationView that are set up in code rather than XAML. The constructor
 * first loads the XAML, then gives the size and colour pickers their closed-state, placeholder and
 * row templates. It also replaces the numeric input's look with a template built by
 * CreateNumericInputControlTemplate. That template is a three-column grid: a decrease button, an
 * entry and an increase button. Each part takes its text, command, value or style from the numeric
 * input through TemplateBinding. SetPlatformHelpText gives the two buttons accessibility help text
 * on UWP and iOS, and sets none elsewhere.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListPickerControl.ConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            // Must run first, because the picker and numeric input fields assigned below are only
            // populated by the XAML load; before it they are null.
            this.InitializeComponent();

            // The pickers' closed looks, the colours' rows and the numeric input's look are built in
            // code (ConfigurationView.DisplayTemplateLoaders.cs, .ColorItemViews.cs and below).
            this.sizePicker.DisplayTemplate = this.sizePicker.PlaceholderTemplate = new ControlTemplate(() => new SizeDisplayTemplateLoader().LoadDataTemplate());
            this.colorPicker.DisplayTemplate = this.colorPicker.PlaceholderTemplate = new ControlTemplate(() => new ColorDisplayTemplateLoader { parentValues = new object[] { this }, root = this }.LoadDataTemplate());
            this.colorPicker.ItemTemplate = new DataTemplate(this.CreateColorItemView);
            this.colorPicker.SelectedItemTemplate = new DataTemplate(this.CreateSelectedColorItemView);
            this.numericInput.ControlTemplate = CreateNumericInputControlTemplate();
        }

        /// <summary>
        /// Static because the template only reads properties of the control it is applied to,
        /// through TemplateBinding, and never reads fields of this view.
        /// </summary>
        private static ControlTemplate CreateNumericInputControlTemplate()
        {
            // The lambda runs once per instantiation, so each numeric input gets its own grid,
            // buttons and entry.
            return new ControlTemplate(() =>
            {
                var grid = new Grid();
                // Each grid gets its own NameScope, so "PART_Entry" is registered once per scope
                // and never collides across instances.
                var nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);

                // Auto, Star, Auto: each button takes its natural width and the entry fills
                // whatever width remains.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var decreaseButton = new NumericInputButton
                {
                    StyleClass = new List<string> { "DefaultNumericInputButtonStyle" },
                    AutomationId = "NumericDecreaseButton"
                };
                // TemplateBinding resolves against the control wearing the template, here the
                // numeric input, not the view's BindingContext.
                decreaseButton.SetBinding(Button.TextProperty, new TemplateBinding("DecreaseButtonText"));
                decreaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("DecreaseCommand"));
                decreaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
                SetPlatformHelpText(decreaseButton, "NumericDecreaseButton");
                grid.Children.Add(decreaseButton);

                var entry = new NumericInputEntry
                {
                    StyleClass = new List<string> { "DefaultNumericInputEntryStyle" },
                    AutomationId = "NumericEntry"
                };
                ((INameScope)nameScope).RegisterName("PART_Entry", entry);
                // A StyleId already set on the entry is kept; only an empty one takes the
                // registered part name.
                if (entry.StyleId == null)
                {
                    entry.StyleId = "PART_Entry";
                }
                Grid.SetColumn(entry, 1);
                // Black text in the light theme, white in the dark theme.
                entry.SetAppThemeColor(RadEntry.TextColorProperty, Color.Black, Color.White);
                // OneWay: the entry shows Value, but typed text is not pushed back to Value
                // through this binding.
                entry.SetBinding(RadEntry.TextProperty, new TemplateBinding("Value", BindingMode.OneWay));
                // When the numeric input is read-only, the entry becomes input-transparent, so it
                // ignores taps and focus.
                entry.SetBinding(VisualElement.InputTransparentProperty, new TemplateBinding("IsReadOnly"));
                entry.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
                grid.Children.Add(entry);

                var increaseButton = new NumericInputButton
                {
                    StyleClass = new List<string> { "DefaultNumericInputButtonStyle" },
                    AutomationId = "NumericIncreaseButton"
                };
                Grid.SetColumn(increaseButton, 2);
                increaseButton.SetBinding(Button.TextProperty, new TemplateBinding("IncreaseButtonText"));
                increaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("IncreaseCommand"));
                increaseButton.SetBinding(StyleManager.InheritedStyleClassProperty, new TemplateBinding("ActualStyleClass"));
                SetPlatformHelpText(increaseButton, "NumericIncreaseButton");
                grid.Children.Add(increaseButton);

                return grid;
            });
        }

        /// <summary>
        /// For example, on Android the value stays null, so the help text property is cleared
        /// rather than set to the id.
        /// </summary>
        private static void SetPlatformHelpText(BindableObject element, string helpText)
        {
            string value = null;
            if (Device.RuntimePlatform == Device.UWP || Device.RuntimePlatform == Device.iOS)
            {
                value = helpText;
            }

            element.SetValue(AutomationProperties.HelpTextProperty, value);
        }
    }
}
