/*
 * Code-behind for a Xamarin.Forms view whose layout comes from its paired XAML, built on
 * construction.
 */
using Telerik.XamarinForms.ComboBoxInternal;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ComboBoxControl.CustomizationExample
{
    public partial class CustomizationExampleContent : ContentView
    {
        public CustomizationExampleContent()
        {
            // Loads the paired XAML markup into this view.
            InitializeComponent();
        }
    }
}
