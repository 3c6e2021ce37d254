/*
 * Builds a view around a time-span picker and gives it display and placeholder templates once the
 * XAML has loaded.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TimeSpanPickerControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : ContentView
    {
        public FirstLookView()
        {
            // This call must run first because it creates flightDurationPicker from the XAML; the
            // template assignments below need that field.
            InitializeComponent();

            // The closed picker's looks are built in code (FirstLookView.Templates.cs).
            this.flightDurationPicker.DisplayTemplate = this.CreateDisplayTemplate();
            this.flightDurationPicker.PlaceholderTemplate = this.CreatePlaceholderTemplate();
        }
    }
}
