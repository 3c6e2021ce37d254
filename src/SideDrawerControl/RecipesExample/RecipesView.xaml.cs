/*
 * Loads the XAML layout and opens or closes the drawer each time the menu is tapped.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.SideDrawerControl.RecipesExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RecipesView : ContentView
	{
		public RecipesView ()
		{
			InitializeComponent ();
		}

        void OnMenuTapped(object sender, EventArgs eventArgs)
        {
            // Inverting the current state makes repeated taps alternate between open and closed.
            drawer.IsOpen = !drawer.IsOpen;
        }
    }
}
