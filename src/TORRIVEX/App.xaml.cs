using TORRIVEX.Controls;
using TORRIVEX.Interfaces;
using TORRIVEX.Services;
using TORRIVEX.ViewModels;
using TORRIVEX.Views;
using System;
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
            InitializeComponent();
            // Set the schema version before building the landing page, so its view model sees the
            // latest schema.
            SchemaVersion = TORRIVEX.SchemaVersion.GetLatestSchema();

            MainPage = Bootstrap.InitViewModel<LandingPageViewModel, LandingPage>();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// App Center secrets are keyed per platform in one string.
        /// </summary>
        protected override async void OnStart()
        {
            // Handle when your app starts
            AppCenter.Start("android=<android-app-secret>;" +
                  "ios=<ios-app-secret>",
                  typeof(Analytics), typeof(Crashes));
            AppCenter.LogLevel = Microsoft.AppCenter.LogLevel.Verbose;
            // Start or resume navigation only after App Center is started, so analytics and crash
            // reporting cover it; async void means an exception here is not returned to the
            // caller.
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
