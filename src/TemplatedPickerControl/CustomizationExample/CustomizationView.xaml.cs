using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView {
        public CustomizationView() {
            InitializeComponent();

            // BindingContext is set after InitializeComponent, so the XAML bindings resolve
            // against this ViewModel.
            BindingContext = new ViewModel();
        }
    }
}
