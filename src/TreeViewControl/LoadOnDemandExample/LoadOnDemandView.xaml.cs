/*
 * Code-behind for a view whose content is defined in XAML compiled at build time; it adds no
 * behavior of its own.
 */
using Telerik.XamarinForms.DataControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TreeViewControl.LoadOnDemandExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadOnDemandView : ContentView
    {
        public LoadOnDemandView()
        {
            // Builds the elements declared in the XAML, so named markup elements stay unset until
            // this runs.
            InitializeComponent();
        }
    }
}
