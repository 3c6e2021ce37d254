/*
 * Code-behind for a XAML-defined view, compiled at build time, whose constructor only loads the
 * markup.
 */
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace TORRIVEX.Examples.BadgeViewControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView
    {
        public CustomizationView()
        {
            // Builds the controls declared in the XAML; without this call the view stays empty.
            this.InitializeComponent();
        }
    }
}
