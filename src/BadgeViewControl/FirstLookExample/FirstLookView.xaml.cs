using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BadgeViewControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : ContentView
    {
    }
}
