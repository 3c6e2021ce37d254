/*
 * Backs a compiled XAML resource dictionary whose constructor fills it from markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.ActivityDashboardExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Resources : ResourceDictionary
    {
        public Resources()
        {
            // Adds the entries declared in the matching XAML to this dictionary.
            InitializeComponent();
        }
    }
}
