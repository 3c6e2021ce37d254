using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    /// <summary>
    /// A day calendar whose scheduling dialogs take their look from CustomSchedulingResources.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SchedulingUICustomizationView : ContentView
    {
        public SchedulingUICustomizationView()
        {
            InitializeComponent();
        }
    }
}
