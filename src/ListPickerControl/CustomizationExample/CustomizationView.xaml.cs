/*
 * Sets up a view defined in XAML, whose constructor gives its colour picker an item template built
 * in code rather than in markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListPickerControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView
    {
        public CustomizationView()
        {
            // This must run before the assignment below, because the XAML-named colorPicker field
            // is only set during this call.
            InitializeComponent();

            // The colours' rows are built in code (CustomizationView.ColorTemplateLoaders.cs).
            this.colorPicker.ItemTemplate = new DataTemplate(() => new ColorItemTemplateLoader { parentValues = new object[] { this }, root = this }.LoadDataTemplate());
        }
    }
}
