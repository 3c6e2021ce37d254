/*
 * Sets up the view's two pickers after the XAML loads, giving each popup its own header and a
 * selector template, with the destination selector built by a loader that receives this view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TemplatedPickerControl.ConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            // Must run first, because it assigns the XAML-named picker fields used below.
            InitializeComponent();

            // The popups' header and selectors are built in code (ConfigurationView.PopupHeaderTemplate.cs,
            // .FromSelectorTemplate.cs, .DestinationSelectorTemplate.cs).
            this.fromPicker.SelectorSettings.HeaderTemplate = this.CreatePopupHeaderTemplate();
            this.destinationPicker.SelectorSettings.HeaderTemplate = this.CreatePopupHeaderTemplate();
            this.fromPicker.SelectorTemplate = new DataTemplate(this.LoadDataTemplate);
            // Each time the template is realized, a new loader is created and given this view.
            this.destinationPicker.SelectorTemplate = new DataTemplate(() => new DestinationSelectorTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate());
        }
    }
}
