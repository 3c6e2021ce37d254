using Xamarin.Forms;

namespace TORRIVEX.Views
{
    /// <summary>
    /// The first page: every control of the app.
    /// </summary>
    public partial class LandingPage : ContentPage
    {
        public LandingPage()
        {
            InitializeComponent();
        }
    }
}
