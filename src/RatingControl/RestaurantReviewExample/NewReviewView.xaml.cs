/*
 * Code-behind for a page that takes its background color from app resources according to the light
 * or dark theme, and navigates back on tap.
 */
using System;

using Xamarin.Forms;

using TORRIVEX.Services;

namespace TORRIVEX.Examples.RatingControl.RestaurantReviewExample {

    public partial class NewReviewView :ContentPage {

        public NewReviewView () {
            InitializeComponent ();
            // Both resource values are cast to Color, so a missing key or a non-color entry throws
            // during construction.
            this.SetAppThemeColor ( Xamarin.Forms.VisualElement.BackgroundColorProperty , ( Color ) Xamarin.Forms.Application.Current.Resources [ "DarkBackgroundColorLight" ] , ( Color ) Xamarin.Forms.Application.Current.Resources [ "DarkBackgroundColorDark" ] );
        }

        private void OnTapped ( System.Object sender , EventArgs eventArgs ) {
            // The navigation service is looked up again on every tap.
            DependencyService.Get<INavigationService> ().NavigateBackAsync ();
        }
    }
}
