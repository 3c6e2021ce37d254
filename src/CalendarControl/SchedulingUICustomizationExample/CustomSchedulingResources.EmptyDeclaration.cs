using TORRIVEX.Examples;
using TORRIVEX.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static TORRIVEX.Examples.CalendarControl.CalendarResources;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomSchedulingResources : ResourceDictionary
    {
    }
}
