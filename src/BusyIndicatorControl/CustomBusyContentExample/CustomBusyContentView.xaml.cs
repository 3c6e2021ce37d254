/*
 * A Xamarin.Forms content view whose layout is declared in XAML.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BusyIndicatorControl.CustomBusyContentExample
{
    public partial class CustomBusyContentView : ContentView
    {
        public CustomBusyContentView()
        {
            // Builds the child elements declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
