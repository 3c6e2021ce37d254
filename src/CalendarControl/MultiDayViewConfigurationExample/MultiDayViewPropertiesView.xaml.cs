/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from its XAML, compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.MultiDayViewConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultiDayViewPropertiesView : ContentView
    {
        public MultiDayViewPropertiesView()
        {
            // Builds the XAML-declared elements; named children stay null until this call runs.
            InitializeComponent();
        }
    }
}
