using System.Threading.Tasks;
using TORRIVEX.Models;

namespace TORRIVEX.Services
{
    /// <summary>
    /// The app's navigation between the landing page, a control's examples and an example. Views
    /// fetch it from DependencyService.
    /// </summary>
    public interface INavigationService
    {
        /// <summary>
        /// Resumes the example that was open when the app last stopped, or stays on the landing
        /// page.
        /// </summary>
        Task StartOrResume();

        Task NavigateToControlAsync(Control control);

        /// <summary>
        /// Opens the example; false when its folder is not in the build.
        /// </summary>
        Task<bool> NavigateToExampleAsync(Control control, Example example);

        Task NavigateBackAsync();

        /// <summary>
        /// Shows a page of the shell (search, information, themes, settings) over the current one.
        /// </summary>
        Task NavigateToAsync(Xamarin.Forms.Page page);
    }
}
