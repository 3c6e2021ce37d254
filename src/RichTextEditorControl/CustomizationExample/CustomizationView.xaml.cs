/*
 * On Android, switches the app-wide soft keyboard adjust mode to Resize while this editor view has
 * a parent, and puts back the earlier mode when the parent is removed. Other platforms are left
 * untouched. Both helpers act on the current Application, so the setting is shared with every
 * page.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;
using AndroidApplication = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application;

namespace TORRIVEX.Examples.RichTextEditorControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView
    {
        /// <summary>
        /// Stays Unspecified until the first attachment reads the app's mode; after that the first
        /// value read is kept.
        /// </summary>
        private WindowSoftInputModeAdjust lastInputMode = WindowSoftInputModeAdjust.Unspecified;

        public CustomizationView()
        {
            InitializeComponent();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Device.RuntimePlatform == Device.Android)
            {
                if (Parent != null)
                {
                    // The mode is read only while nothing is stored, so re-attaching does not
                    // capture the Resize this view set itself.
                    if (lastInputMode == WindowSoftInputModeAdjust.Unspecified)
                    {
                        lastInputMode = GetSoftInputMode();
                    }

                    SetSoftInputMode(WindowSoftInputModeAdjust.Resize);
                }
                else
                {
                    // If the view loses a parent without ever having been attached, this writes
                    // Unspecified.
                    SetSoftInputMode(lastInputMode);
                }
            }
        }

        private static WindowSoftInputModeAdjust GetSoftInputMode()
        {
            return AndroidApplication.GetWindowSoftInputModeAdjust(Application.Current);
        }

        private static void SetSoftInputMode(WindowSoftInputModeAdjust inputMode)
        {
            AndroidApplication.SetWindowSoftInputModeAdjust(Application.Current, inputMode);
        }
    }
}
