using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BadgeViewControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : ContentView
    {
        public FirstLookView()
        {
            // Builds the badges declared in XAML: a count, a text and a status.
            this.InitializeComponent();
        }
    }
}
