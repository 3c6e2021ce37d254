/*
 * Code-behind for a reusable Xamarin.Forms view whose layout is declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Views.Common
{
    public partial class PickerConfigurationMenuView : ContentView
    {
        public PickerConfigurationMenuView()
        {
            // Builds the XAML-declared children; without this call the view renders empty.
            InitializeComponent();
        }
    }
}
