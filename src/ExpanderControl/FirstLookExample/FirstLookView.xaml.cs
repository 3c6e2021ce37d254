/*
 * A content view whose layout comes from its XAML, compiled at build time and loaded on
 * construction.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ExpanderControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : ContentView
    {
        public FirstLookView()
        {
            // Builds the XAML-defined content, so named elements from the markup stay null until
            // this call runs.
            InitializeComponent();
        }
    }
}
