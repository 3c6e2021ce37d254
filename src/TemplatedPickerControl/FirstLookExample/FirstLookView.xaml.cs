/*
 * Builds a Telerik picker view whose popup header and selector content are created in code rather
 * than XAML. The constructor loads the XAML first, then gives the picker a header template (a
 * theme-coloured stack holding a styled label) and a selector template produced by a loader that
 * receives this view. The header label's style is looked up by key, first in the view's resources
 * and then in the application's.
 */
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Primitives;
using static Xamarin.Forms.Setter;

namespace TORRIVEX.Examples.TemplatedPickerControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : ContentView
	{
        public FirstLookView()
        {
            // Must run before the picker assignments below, because it creates the named picker
            // field.
            InitializeComponent();

            // The popup's header and its sizes and colours are built in code (FirstLookView.SelectorTemplate.cs).
            this.picker.SelectorSettings.HeaderTemplate = this.CreateHeaderTemplate();
            // The factory runs each time the template is instantiated, so every instance creates a
            // fresh loader whose parent value is this view.
            this.picker.SelectorTemplate = new DataTemplate(() => new SizeAndColorSelectorTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate());
        }

        private DataTemplate CreateHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var headerLayout = new StackLayout();
                headerLayout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("#F8F8F8"), Color.FromHex("#373737"));

                var headerLabel = new Label
                {
                    Text = "Select Size & Color",
                    Style = this.FindStyle("DefaultHeaderLabelStyle")
                };

                headerLayout.Children.Add(headerLabel);
                return headerLayout;
            });
        }

        private Style FindStyle(string key)
        {
            object value;
            // View resources take precedence; a value found under the key that is not a Style
            // yields null instead of falling through to application resources.
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            // With neither dictionary holding the key, the label gets no explicit style.
            return null;
        }
	}
}
