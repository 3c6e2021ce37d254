using Xamarin.Forms;

namespace TORRIVEX.Views
{
    /// <summary>
    /// Shows an example's settings view, bound to the example's own view model.
    /// </summary>
    public partial class ConfigurationPage : ContentPage
    {
        public ConfigurationPage()
        {
            InitializeComponent();
        }
    }
}
