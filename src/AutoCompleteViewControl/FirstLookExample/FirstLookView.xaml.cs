using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.AutoCompleteViewControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : ContentView
    {
        public FirstLookView()
        {
            InitializeComponent();
        }

        // This code is used for this example only.
        // Further development should be made to the email sending method.
        void OnSendMailClicked(object sender, EventArgs e)
        {
            //Emulate sending email
            emailSent.IsVisible = true;
            // Device.StartTimer runs the callback on the UI thread after 2 seconds, so the banner
            // and token fields can be touched directly; returning false stops the timer after one
            // run.
            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                emailSent.IsVisible = false;
                ClearTokens();
                return false;
            });
        }

        void OnCancelMailClicked(object sender, EventArgs e)
        {
            ClearTokens();
        }

        /// <summary>
        /// Both recipient fields must be emptied together; Send and Cancel share this.
        /// </summary>
        void ClearTokens()
        {
            toContact.Tokens.Clear();
            ccBccContact.Tokens.Clear();
        }
    }
}
