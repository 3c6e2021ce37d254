/*
 * A Xamarin.Forms content view whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.DateTimePickerControl.TimeModeExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeModeView : ContentView
    {
        public TimeModeView()
        {
            // Builds the elements declared in the paired XAML, so they exist before use.
            InitializeComponent();
        }
    }
}
