/*
 * Code-behind for a reusable Xamarin.Forms view whose layout comes from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListViewControl.HeaderFooterExample
{
    public partial class HeaderFooterView : ContentView
    {
        public HeaderFooterView()
        {
            // Builds the XAML-declared child elements; they stay null until this runs.
            InitializeComponent();
        }
    }
}
