/*
 * Xamarin.Forms page whose content is defined in its XAML markup.
 */
using Xamarin.Forms;

namespace TORRIVEX.Views
{
    public partial class InfoView : ContentPage
    {
        public InfoView()
        {
            // Loads the XAML-defined controls; must run before they are used.
            InitializeComponent();
        }
    }
}
