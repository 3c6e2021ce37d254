/*
 * A Xamarin.Forms content view whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.WordsProcessingControl.MailMergeExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MailMergeView : ContentView
    {
        public MailMergeView()
        {
            // InitializeComponent creates the XAML-defined children; without this call the view
            // would show nothing.
            InitializeComponent();
        }
    }
}
