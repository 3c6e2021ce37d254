/*
 * Declares a Xamarin.Forms content view whose XAML layout is compiled at build time.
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
            // Builds the XAML-declared child elements and assigns any named fields.
            InitializeComponent();
        }
    }
}
