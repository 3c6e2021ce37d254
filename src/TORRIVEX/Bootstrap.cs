using Xamarin.Forms;

namespace TORRIVEX
{
    public static class Bootstrap
    {
        /// <summary>
        /// Creates the view with a new view model as its BindingContext, hosted in the navigation
        /// page that all later pages are pushed on.
        /// </summary>
        public static Page InitViewModel<TViewModel, TView>()
            where TViewModel : new()
            where TView : Page, new()
        {
            var view = new TView { BindingContext = new TViewModel() };
            NavigationPage.SetHasNavigationBar(view, false);
            return new NavigationPage(view);
        }
    }
}
