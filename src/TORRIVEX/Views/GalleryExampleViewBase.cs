using System.Collections.Generic;
using System.Linq;
using TORRIVEX.ViewModels;
using Xamarin.Forms;

namespace TORRIVEX.Views
{
    /// <summary>
    /// Base of the gallery examples: the view's keyed DataTemplates are the gallery's items, and the
    /// one picked is shown under the header, bound to the example's view model. The themed views of
    /// the template shown are the example's themed views, so they take the theme the user picks.
    /// </summary>
    public class GalleryExampleViewBase : ContentView
    {
        public static readonly BindableProperty HeaderContentProperty =
            BindableProperty.Create(nameof(HeaderContent), typeof(View), typeof(GalleryExampleViewBase), propertyChanged: OnHeaderContentChanged);

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList<string>), typeof(GalleryExampleViewBase));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(string), typeof(GalleryExampleViewBase), propertyChanged: OnSelectedItemChanged);

        private readonly ContentView header = new ContentView();
        private readonly ContentView item = new ContentView { VerticalOptions = LayoutOptions.FillAndExpand };

        public GalleryExampleViewBase()
        {
            this.Content = new StackLayout { Children = { this.header, this.item } };
        }

        public View HeaderContent
        {
            get { return (View)this.GetValue(HeaderContentProperty); }
            set { this.SetValue(HeaderContentProperty, value); }
        }

        /// <summary>
        /// The keys of the view's DataTemplates, in the order the view declares them.
        /// </summary>
        public IList<string> ItemsSource
        {
            get { return (IList<string>)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// The key of the template shown.
        /// </summary>
        public string SelectedItem
        {
            get { return (string)this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // The templates exist once the derived view has loaded its XAML.
            if (this.ItemsSource == null)
            {
                this.ItemsSource = this.Resources?.Where(r => r.Value is DataTemplate).Select(r => r.Key).ToList() ?? new List<string>();
                this.SelectedItem = this.ItemsSource.FirstOrDefault();
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            this.HandOnThemedViews();
        }

        private static void OnHeaderContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((GalleryExampleViewBase)bindable).header.Content = (View)newValue;
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (GalleryExampleViewBase)bindable;
            var template = newValue != null && view.Resources != null && view.Resources.TryGetValue((string)newValue, out var value) ? value as DataTemplate : null;
            view.item.Content = template?.CreateContent() as View;
            view.HandOnThemedViews();
        }

        private void HandOnThemedViews()
        {
            if (this.BindingContext is ViewModelBase viewModel)
            {
                viewModel.ThemedViews = ThemedViews(this).ToList();
                ThemesViewModel.ApplyChosen(viewModel.ThemedViews);
            }
        }

        private static IEnumerable<VisualElement> ThemedViews(Element element)
        {
            var themed = element is VisualElement visual && ThemesBehavior.GetStyleClass(visual) == "TelerikTheme" ? new[] { visual } : Enumerable.Empty<VisualElement>();
            return themed.Concat(((IElementController)element).LogicalChildren.SelectMany(ThemedViews));
        }
    }
}
