/*
 * Builds a view holding two pickers, gives each its popup header and selector templates once the
 * XAML is loaded, then binds the view to a new ViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView {
        public CustomizationView() {
            // This must run first, since it creates the named fromPicker and destinationPicker
            // that the next lines assign to.
            InitializeComponent();

            // The popups' headers and selectors are built in code (CustomizationView.FromHeaderTemplate.cs,
            // .DestinationHeaderTemplate.cs, .FromSelectorTemplate.cs, .DestinationSelectorTemplate.cs).
            this.fromPicker.SelectorSettings.HeaderTemplate = CreateHeaderTemplate();
            this.destinationPicker.SelectorSettings.HeaderTemplate = new DataTemplate(this.LoadDataTemplate);
            this.fromPicker.SelectorTemplate = CreateLocationSelectorTemplate();
            // The lambda runs each time the template makes content, creating a fresh loader that
            // is handed this view in parentValues.
            this.destinationPicker.SelectorTemplate = new DataTemplate(() => new DestinationSelectorTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate());

            BindingContext = new ViewModel();
        }
    }
}
