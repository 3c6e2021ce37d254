/*
 * Drives the app's page stack and remembers in Preferences which control and example are open, so
 * the next start can reopen them. Forward navigation pushes a page on the NavigationPage held by
 * Application.Current.MainPage and then saves the position, and going back saves the page now on
 * top. Opening an example finds its view and view model types by reflection and fills the view
 * model's catalogue data before binding it. Saved state carries the app's schema version and is
 * ignored when that differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TORRIVEX.Models;
using TORRIVEX.ViewModels;
using TORRIVEX.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

[assembly: Dependency(typeof(TORRIVEX.Services.NavigationService))]

namespace TORRIVEX.Services
{
    public class NavigationService : INavigationService
    {
        private const string SavedNavigationKey = "Navigation";

        /// <summary>
        /// This is read fresh on each use, so it always acts on the current MainPage.
        /// </summary>
        private static INavigation Navigation => Application.Current.MainPage.Navigation;

        public async Task StartOrResume()
        {
            // Going back, by the app bar or by the phone, saves where the user is now.
            ((NavigationPage)Application.Current.MainPage).Popped += (sender, e) =>
            {
                // After a pop the last stack entry is the page now shown. An examples list saves
                // its Control, and an example page saves its CatalogueControl and
                // CatalogueExample. Any other context saves nothing to resume.
                var shown = Navigation.NavigationStack.Last().BindingContext as ViewModelBase;
                Save((shown as ExamplesViewModel)?.Control ?? shown?.CatalogueControl, shown?.CatalogueExample);
            };

            // With nothing stored, the default text "null" deserializes to null, so the start
            // stays on the landing page.
            var saved = JsonConvert.DeserializeObject<SavedNavigation>(Preferences.Get(SavedNavigationKey, "null"));
            if (saved == null || saved.SchemaVersion != App.SchemaVersion)
            {
                return;
            }

            var control = Catalogue.FindControl(saved.Control);
            var example = control?.Examples.FirstOrDefault(e => e.Name == saved.Example);
            // A saved control that the catalogue no longer has is skipped. A missing example still
            // reopens its control's list.
            if (control != null)
            {
                await this.NavigateToControlAsync(control);
                if (example != null)
                {
                    await this.NavigateToExampleAsync(control, example);
                }
            }
        }

        public async Task NavigateToControlAsync(Control control)
        {
            var page = new ExamplesView { BindingContext = new ExamplesViewModel(control) };
            NavigationPage.SetHasNavigationBar(page, false);
            await Navigation.PushAsync(page);
            Save(control, null);
        }

        public async Task<bool> NavigateToExampleAsync(Control control, Example example)
        {
            var viewType = example.ViewType(control);
            if (viewType == null)
            {
                return false;
            }

            var viewModelType = example.ViewModelType(control);
            // A null view model type falls back to a plain ViewModelBase, so the app bar and
            // drawer still have commands to bind to.
            var viewModel = viewModelType != null ? Activator.CreateInstance(viewModelType) : new ViewModelBase();
            // The example page's app bar shows the title; an example that is a page of its own shows
            // its own, and its view model's Title may be its data.
            if (viewModel is ViewModelBase examplesViewModel && string.IsNullOrEmpty(examplesViewModel.Title) && !typeof(Page).IsAssignableFrom(viewType))
            {
                examplesViewModel.Title = example.DisplayName;
            }

            var view = Activator.CreateInstance(viewType);
            // A view that is not a Page is wrapped in an ExamplePage. A type that is neither a
            // Page nor a View makes this cast throw.
            var page = view as Page ?? new ExamplePage { Content = (View)view };
            // This block fills every value the page's bindings read before the BindingContext is
            // set below. IsPopupHintOpen comes last because HasConfiguration depends on
            // ConfigurationType.
            if (viewModel is ViewModelBase shown)
            {
                shown.CatalogueControl = control;
                shown.CatalogueExample = example;
                shown.ConfigurationType = example.ConfigurationType(control);
                shown.CodeType = viewType;
                // The walk starts at a ContentPage's Content, or at the page itself otherwise.
                shown.ThemedViews = ThemedViews((Element)(page as ContentPage)?.Content ?? page).ToList();
                ThemesViewModel.ApplyChosen(shown.ThemedViews);
                shown.IsPopupHintOpen = shown.HasConfiguration;
            }

            // A page that already set its own BindingContext keeps it.
            if (page.BindingContext == null)
            {
                page.BindingContext = viewModel;
            }

            await this.NavigateToAsync(page);
            Save(control, example);
            return true;
        }

        public async Task NavigateToAsync(Page page)
        {
            NavigationPage.SetHasNavigationBar(page, false);
            await Navigation.PushAsync(page);
        }

        public async Task NavigateBackAsync()
        {
            // An open modal page is closed first. Otherwise the root page is never popped, so a
            // stack of one does nothing.
            if (Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync();
                return;
            }

            if (Navigation.NavigationStack.Count > 1)
            {
                await Navigation.PopAsync();
            }
        }

        /// <summary>
        /// The elements under the page that carry ThemesBehavior.StyleClass="TelerikTheme".
        /// </summary>
        private static IEnumerable<VisualElement> ThemedViews(Element element)
        {
            // The walk is depth-first: an element comes before its logical children.
            if (element is VisualElement visual && ThemesBehavior.GetStyleClass(visual) == "TelerikTheme")
            {
                yield return visual;
            }

            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                foreach (var themed in ThemedViews(child))
                {
                    yield return themed;
                }
            }
        }

        private static void Save(Control control, Example example)
        {
            // A null control stores "null", which StartOrResume reads back as nothing to resume.
            var saved = control == null ? null : new SavedNavigation
            {
                SchemaVersion = App.SchemaVersion,
                Control = control.Name,
                Example = example?.Name
            };
            Preferences.Set(SavedNavigationKey, JsonConvert.SerializeObject(saved));
        }

        /// <summary>
        /// What is kept between runs under the app's schema version.
        /// </summary>
        private class SavedNavigation
        {
            public int SchemaVersion { get; set; }
            public string Control { get; set; }
            public string Example { get; set; }
        }
    }
}
