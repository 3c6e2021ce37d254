/*
 * Lets two button click handlers show and hide a popup by setting its IsOpen property.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupIntegrationView : ContentView
    {
        public PopupIntegrationView()
        {
            // Builds the XAML-declared elements, including the popup field the click handlers use,
            // so it must run before any handler fires.
            InitializeComponent();
        }
        
        private void OpenPopupButtonClicked(object sender, EventArgs e)
        {
            popup.IsOpen = true;
        }

        private void ClosePopupButtonClicked(object sender, EventArgs e)
        {
            popup.IsOpen = false;
        }
    }
}
