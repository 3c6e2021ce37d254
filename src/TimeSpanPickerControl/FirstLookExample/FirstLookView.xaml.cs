using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TimeSpanPickerControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : ContentView
    {
        /// <summary>
        /// Builds the controls declared in FirstLookView.xaml; must run before any named element is
        /// accessed.
        /// </summary>
        public FirstLookView()
        {
            InitializeComponent();
        }
    }
}
