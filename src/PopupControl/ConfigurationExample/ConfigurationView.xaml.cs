using System;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ConfigurationExample
{
    /// <summary>
    /// The popup that PopupConfigurationView's settings drive: it opens next to its button, as
    /// the settings say.
    /// </summary>
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            InitializeComponent();
        }

        private void OnOpenPopupClicked(object sender, EventArgs e)
        {
            this.popup.IsOpen = true;
        }

        private void OnClosePopupClicked(object sender, EventArgs e)
        {
            this.popup.IsOpen = false;
        }
    }
}
