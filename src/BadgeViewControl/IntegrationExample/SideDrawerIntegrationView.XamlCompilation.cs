#pragma warning disable RECS0108 // Warns about static fields in generic types
#pragma warning disable SA1402 // File may only contain a single class
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SideDrawerIntegrationView : ContentView {
    }
}
