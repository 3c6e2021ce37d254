/*
 * Declares a Xamarin.Forms content view whose XAML is compiled at build time, and whose only
 * constructor calls InitializeXamlIfNeeded on itself.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationExampleContent : ContentView
    {
        public CustomizationExampleContent()
        {
            this.InitializeXamlIfNeeded();
        }
    }
}
