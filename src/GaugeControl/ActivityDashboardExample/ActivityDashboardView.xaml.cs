/*
 * Code-behind for a content view whose visual content is declared in XAML.
 */
using Telerik.XamarinForms.DataVisualization.Gauges;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.ActivityDashboardExample
{
    public partial class ActivityDashboardView : ContentView
    {
        public ActivityDashboardView()
        {
            // Builds the view's children from its XAML markup, so it must run before they are
            // used.
            this.InitializeComponent();
        }
    }
}
