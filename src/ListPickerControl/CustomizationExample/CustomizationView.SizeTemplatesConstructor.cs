/*
 * Defines a view whose constructor only loads the content declared in its paired XAML markup.
 */
using TORRIVEX.Examples.ListPickerControl.ViewModels;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Common;

namespace TORRIVEX.Examples.ListPickerControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView
    {
        public CustomizationView()
        {
            // Named elements from the markup stay null until this call runs.
            this.InitializeComponent();
        }
    }
}
