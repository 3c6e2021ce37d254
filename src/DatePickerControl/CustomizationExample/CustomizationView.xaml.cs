/*
 * A Xamarin.Forms view whose constructor loads its compiled XAML, then gives the selector popups
 * of two date pickers their header and footer templates.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DatePickerControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView
    {
        public CustomizationView()
        {
            // This must run first, because the XAML creates the checkInPicker and checkOutPicker
            // fields used below.
            InitializeComponent();

            // The popups' headers and footer are built in code (CustomizationView.PopupHeaderTemplates.cs, CustomizationView.cs).
            this.checkInPicker.SelectorSettings.HeaderTemplate = CreateCheckInHeaderTemplate();
            this.checkOutPicker.SelectorSettings.HeaderTemplate = CreateCheckOutHeaderTemplate();
            // The footer method is called once per picker, not once and shared.
            this.checkInPicker.SelectorSettings.FooterTemplate = this.CreatePopupFooterTemplate();
            this.checkOutPicker.SelectorSettings.FooterTemplate = this.CreatePopupFooterTemplate();
        }
    }
}
