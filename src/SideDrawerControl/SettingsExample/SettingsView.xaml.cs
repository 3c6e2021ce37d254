/*
 * Code-behind for a settings view whose menu tap toggles a side drawer between open and closed.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.SideDrawerControl.SettingsExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsView : ContentView
    {
        public SettingsView()
        {
            InitializeComponent();
        }

        private void OnMenuTapped(object sender, EventArgs eventArgs)
        {
            // Inverting the current state lets this one handler both open and close the drawer.
            drawer.IsOpen = !drawer.IsOpen;
        }
    }
}
