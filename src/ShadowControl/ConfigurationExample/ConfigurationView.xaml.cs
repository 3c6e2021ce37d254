/*
 * Code-behind for a XAML-defined view; constructing it only loads its markup.
 */
namespace TORRIVEX.Examples.ShadowControl.ConfigurationExample
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            // Builds the elements declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
