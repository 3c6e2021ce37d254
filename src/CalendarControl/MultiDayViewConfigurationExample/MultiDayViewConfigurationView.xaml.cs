using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.MultiDayViewConfigurationExample
{
    /// <summary>
    /// The multi-day calendar; its settings (MultiDayViewPropertiesView) open from the app bar on the same view model.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultiDayViewConfigurationView : ContentView
    {
        public MultiDayViewConfigurationView()
        {
            InitializeComponent();
        }
    }
}
