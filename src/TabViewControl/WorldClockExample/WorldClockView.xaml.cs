using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TabViewControl.WorldClockExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorldClockView : ContentView
    {
        public WorldClockView()
        {
            InitializeComponent();
        }
    }
}
