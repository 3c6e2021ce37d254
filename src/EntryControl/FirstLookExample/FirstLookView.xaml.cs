/*
 * Code-behind for a XAML-defined ContentView that only loads its markup when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.EntryControl.FirstLookExample
{
    public partial class FirstLookView : ContentView
    {
        public FirstLookView()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
