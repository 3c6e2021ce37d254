using Xamarin.Forms;

namespace TORRIVEX.Views
{
    /// <summary>
    /// One sample app in the sample apps list.
    /// </summary>
    public partial class SampleAppsItemView : ContentView
    {
        public SampleAppsItemView()
        {
            InitializeComponent();
        }
    }
}
