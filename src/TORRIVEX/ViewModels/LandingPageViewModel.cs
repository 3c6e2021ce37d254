/*
 * Backs the first page: it exposes the catalogue's controls, and picking one navigates to that
 * control's examples, while the app bar's buttons open the sample apps and search pages.
 */
using System.Collections.Generic;
using TORRIVEX.Models;
using TORRIVEX.Views;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX.ViewModels
{
    public class LandingPageViewModel : ViewModelBase
    {
        private Control selectedControl;

        public LandingPageViewModel()
        {
            this.Title = "TORRIVEX";
            // Each tap builds a fresh page and view model, so neither keeps state between visits.
            this.AppBarMiddleButtonCommand = new Command(() => Navigation.NavigateToAsync(new SampleAppsView { BindingContext = new SampleAppsViewModel() }));
            this.AppBarRightButtonCommand = new Command(() => Navigation.NavigateToAsync(new SearchView { BindingContext = new SearchViewModel() }));
        }

        public IReadOnlyList<Control> Controls => Catalogue.Controls;

        /// <summary>
        /// Choosing a control lists its examples; the choice is then cleared so it can be made
        /// again on return.
        /// </summary>
        public Control SelectedControl
        {
            get { return this.selectedControl; }
            set
            {
                if (this.UpdateValue(ref this.selectedControl, value) && value != null)
                {
                    Navigation.NavigateToControlAsync(value);
                    // Setting null re-enters this setter, where the null check stops the
                    // recursion.
                    this.SelectedControl = null;
                }
            }
        }
    }
}
