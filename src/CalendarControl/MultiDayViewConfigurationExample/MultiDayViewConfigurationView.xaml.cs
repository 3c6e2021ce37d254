using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.MultiDayViewConfigurationExample
{
    /// <summary>
    /// The multi-day calendar above its settings; both bind the example's view model.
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
