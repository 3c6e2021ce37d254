/*
 * Code-behind for a XAML-defined view; its constructor just loads the markup.
 */
using FFImageLoading.Forms;
using Telerik.XamarinForms.DataGrid;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace TORRIVEX.Examples.DataGridControl.CustomizationExample
{
    public partial class CustomizationView : ContentView
    {
        #region Constructors

        public CustomizationView()
        {
            // Builds the controls declared in the XAML; without this call the view renders empty.
            InitializeComponent();
        }

        #endregion
    }
}
