/*
 * A content view with no logic of its own; its layout comes from the paired XAML, compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.HorizontalGaugeGalleryExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HorizontalGaugeGalleryItem1 : ContentView
    {
        public HorizontalGaugeGalleryItem1()
        {
            // Builds the XAML-defined children; fields named in the markup stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
