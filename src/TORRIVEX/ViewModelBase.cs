/*
 * Supplies property-change notification and the commands that an example page's app bar and side
 * drawer bind to. Navigation sets CatalogueControl, CatalogueExample, ConfigurationType, CodeType
 * and ThemedViews after construction. The commands read these only when run, and the Has and Can
 * properties derive from them without raising change notifications. Derived view models route
 * every setter through UpdateValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using TORRIVEX.Models;
using TORRIVEX.ViewModels;
using TORRIVEX.Views;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX
{
    /// <summary>
    /// Base of every view model. An example's view model is also the BindingContext of the
    /// example page, so it carries what the page's app bar and side drawer bind to.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// The control's lowercased Name is appended to this base to form the documentation
        /// address.
        /// </summary>
        private const string DocumentationLink = "https://www.controls-vendor.example/xamarin-ui/documentation/controls/";

        private string title;
        private bool isSideDrawerOpen;
        private bool isPopupHintOpen;

        public ViewModelBase()
        {
            this.AppBarLeftButtonCommand = new Command(async () => await Navigation.NavigateBackAsync());
            this.AppBarRightButtonCommand = new Command(() => this.IsSideDrawerOpen = !this.IsSideDrawerOpen);
            this.AppBarMiddleButtonCommand = new Command(this.OpenConfigurationOrInfo);
            // These lambdas read CatalogueExample, ThemedViews and CodeType when they run, not
            // now, because navigation sets those after construction.
            this.NavigateToInfoCommand = new Command(() => this.OpenFromDrawer(new InfoView { BindingContext = InfoViewModel.ForExample(this.CatalogueExample) }));
            this.NavigateToThemesCommand = new Command(() => this.OpenFromDrawer(new ThemesView { BindingContext = new ThemesViewModel(this.ThemedViews) }));
            this.NavigateToCodeCommand = new Command(() => this.OpenFromDrawer(new InfoView { BindingContext = InfoViewModel.ForCode(this.CodeType) }));
            this.NavigateToDocumentationCommand = new Command(() =>
            {
                this.IsSideDrawerOpen = false;
                // This needs CatalogueControl to be set; HasDocumentation reports whether it is.
                Device.OpenUri(new Uri(DocumentationLink + this.CatalogueControl.Name.ToLowerInvariant()));
            });
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title
        {
            get { return this.title; }
            set { this.UpdateValue(ref this.title, value); }
        }

        public bool IsSideDrawerOpen
        {
            get { return this.isSideDrawerOpen; }
            set { this.UpdateValue(ref this.isSideDrawerOpen, value); }
        }

        public bool IsPopupHintOpen
        {
            get { return this.isPopupHintOpen; }
            set { this.UpdateValue(ref this.isPopupHintOpen, value); }
        }

        public ICommand AppBarLeftButtonCommand { get; protected set; }

        public ICommand AppBarMiddleButtonCommand { get; protected set; }

        public ICommand AppBarRightButtonCommand { get; protected set; }

        public ICommand NavigateToInfoCommand { get; }

        public ICommand NavigateToThemesCommand { get; }

        public ICommand NavigateToCodeCommand { get; }

        public ICommand NavigateToDocumentationCommand { get; }

        /// <summary>
        /// The control and example this view model is shown for, set by the navigation.
        /// </summary>
        public Control CatalogueControl { get; internal set; }

        public Example CatalogueExample { get; internal set; }

        /// <summary>
        /// The example's settings view, when it has one.
        /// </summary>
        public Type ConfigurationType { get; internal set; }

        /// <summary>
        /// The view whose XAML View Code shows.
        /// </summary>
        public Type CodeType { get; internal set; }

        /// <summary>
        /// The example's controls that follow the theme the user picks.
        /// </summary>
        public IReadOnlyList<VisualElement> ThemedViews { get; internal set; } = new VisualElement[0];

        /// <summary>
        /// These raise no PropertyChanged, so they rely on navigation setting their sources before
        /// the view model becomes a BindingContext.
        /// </summary>
        public bool HasConfiguration => this.ConfigurationType != null;

        public bool CanChangeTheme => this.ThemedViews.Any();

        /// <summary>
        /// A null CodeType gives false.
        /// </summary>
        public bool HasCode => InfoViewModel.HasXaml(this.CodeType);

        public bool HasDocumentation => this.CatalogueControl != null;

        private void OpenConfigurationOrInfo()
        {
            this.IsPopupHintOpen = false;
            if (this.HasConfiguration)
            {
                // A new settings view is built on each open. The page's BindingContext is this
                // same view model, so the settings edit the example's own properties. The push is
                // not awaited.
                var settings = (View)Activator.CreateInstance(this.ConfigurationType);
                Navigation.NavigateToAsync(new ConfigurationPage { Content = settings, BindingContext = this });
            }
            else
            {
                // An example without settings falls back to its information page.
                this.NavigateToInfoCommand.Execute(null);
            }
        }

        private void OpenFromDrawer(Page page)
        {
            // The drawer closes before the page is pushed, so it is shut when the user comes back.
            this.IsSideDrawerOpen = false;
            Navigation.NavigateToAsync(page);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool UpdateValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // EqualityComparer<T>.Default is used, so a class without its own Equals compares by
            // reference. Setting a bool to the value it already has returns false and raises
            // nothing.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }
    }
}
