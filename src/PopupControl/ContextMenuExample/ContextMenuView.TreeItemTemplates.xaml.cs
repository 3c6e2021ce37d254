/*
 * Code-behind for a XAML-defined content view; its constructor only loads the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContextMenuView : ContentView
    {
        public ContextMenuView()
        {
            // Creates the markup's elements, so named elements exist only after this call.
            InitializeComponent ();
        }
    }
}
