/*
 * Constructs the XAML-compiled tab view, building its markup-declared elements through
 * InitializeComponent.
 */
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.ActivityDashboardExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChartsTabView 
    {
        public ChartsTabView()
        {
            InitializeComponent();
        }
    }
}
