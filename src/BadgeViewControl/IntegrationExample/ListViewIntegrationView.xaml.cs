using Xamarin.Forms;

namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample
{
    /// <summary>
    /// A list of contacts, each marked with a status badge.
    /// </summary>
    public partial class ListViewIntegrationView : ContentView
    {
        public ListViewIntegrationView()
        {
            this.InitializeComponent();
        }
    }
}
