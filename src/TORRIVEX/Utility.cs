using TORRIVEX.Services;
using Xamarin.Forms;

namespace TORRIVEX
{
    /// <summary>
    /// Shortcuts the app reaches through <c>using static TORRIVEX.Utility</c>.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// The app's navigation, registered in DependencyService.
        /// </summary>
        public static INavigationService Navigation => DependencyService.Get<INavigationService>();
    }
}
