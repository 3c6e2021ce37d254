/*
 * Sets up the application and its first screen. Only while the saved "FirstTime" flag is absent or
 * true, it applies the stored decimal and group separators to the Telerik numeric style, then
 * clears the flag. The constructor then builds the UI, records the latest schema and shows the
 * landing page. On start, App Center analytics and crash reporting begin with verbose logging
 * before navigation starts or resumes.
 */
using TORRIVEX.Controls;
using TORRIVEX.Services;
using TORRIVEX.ViewModels;
using TORRIVEX.Views;
using System;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Essentials;
using Xamarin.Forms;
using Newtonsoft.Json;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using static TORRIVEX.Utility;

namespace TORRIVEX
{
    public partial class App : Application
    {
        #region Constructors

        public App()
        {
            if (Preferences.Get("FirstTime", true))
            {
                // Falls back to "." and "," when no separators were saved.
                NumericInputStyle.DecimalSeparator = Preferences.Get("NumFormatDecSeparator", ".");
                NumericInputStyle.GroupSeparator = Preferences.Get("NumFormatGroupSeparator", ",");
                Telerik.XamarinForms.Input.InputSettings.AutomationId = "%automationid";
                Preferences.Set("FirstTime", false);
            }

            InitializeComponent();
            // Set in the constructor, so the value is ready before OnStart calls StartOrResume.
            SchemaVersion = TORRIVEX.SchemaVersion.GetLatestSchema();

            MainPage = Bootstrap.InitViewModel<LandingPageViewModel, LandingPage>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The schema of what the app keeps between runs; saved navigation of another schema is
        /// not resumed.
        /// </summary>
        public static int SchemaVersion { get; private set; }

        #endregion

        #region Overrides

        protected override async void OnStart()
        {
            // Handle when your app starts
            AppCenter.Start("android=<android-app-secret>;" +
                  "ios=<ios-app-secret>",
                  typeof(Analytics), typeof(Crashes));
            AppCenter.LogLevel = Microsoft.AppCenter.LogLevel.Verbose;
            // Called after App Center starts, so its reporting is already running when navigation
            // begins.
            await Navigation.StartOrResume();
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
        #endregion
    }
}
