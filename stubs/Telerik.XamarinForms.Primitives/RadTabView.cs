// Stand-in for the controls' library (which cannot be had): a tab view. It holds its items, one of
// which is selected: only the selected item's content is shown, and a tap on an item's header
// selects it. It draws nothing.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum TabViewHeaderPosition
    {
        Top,
        Bottom
    }

    [ContentProperty(nameof(Items))]
    public class RadTabView : Layout<View>
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(TabViewHeader), typeof(RadTabView), propertyChanged: OnHeaderChanged);

        /// <summary>
        /// HeaderPosition, IsContentSwipingEnabled and IsContentPreserved are only stored: nothing
        /// in this stub reads them, so the header is never placed and content can't be swiped,
        /// unlike the library's tab view, which acts on all three.
        /// </summary>
        public static readonly BindableProperty HeaderPositionProperty =
            BindableProperty.Create(nameof(HeaderPosition), typeof(TabViewHeaderPosition), typeof(RadTabView), TabViewHeaderPosition.Top);

        public static readonly BindableProperty IsContentSwipingEnabledProperty =
            BindableProperty.Create(nameof(IsContentSwipingEnabled), typeof(bool), typeof(RadTabView), true);

        public static readonly BindableProperty IsContentPreservedProperty =
            BindableProperty.Create(nameof(IsContentPreserved), typeof(bool), typeof(RadTabView), false);

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(TabViewItem), typeof(RadTabView), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        public TabViewHeader Header
        {
            get { return (TabViewHeader)this.GetValue(HeaderProperty); }
            set { this.SetValue(HeaderProperty, value); }
        }

        public TabViewHeaderPosition HeaderPosition
        {
            get { return (TabViewHeaderPosition)this.GetValue(HeaderPositionProperty); }
            set { this.SetValue(HeaderPositionProperty, value); }
        }

        public bool IsContentSwipingEnabled
        {
            get { return (bool)this.GetValue(IsContentSwipingEnabledProperty); }
            set { this.SetValue(IsContentSwipingEnabledProperty, value); }
        }

        public bool IsContentPreserved
        {
            get { return (bool)this.GetValue(IsContentPreservedProperty); }
            set { this.SetValue(IsContentPreservedProperty, value); }
        }

        public TabViewItem SelectedItem
        {
            get { return (TabViewItem)this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        public RadTabView()
        {
            this.Items = new ObservableCollection<TabViewItem>();
            this.Items.CollectionChanged += this.OnItemsChanged;
        }

        public ObservableCollection<TabViewItem> Items { get; }

        internal void Select(TabViewItem item)
        {
            if (item.IsEnabled)
            {
                this.SelectedItem = item;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.Header);
        }

        /// <summary>
        /// Empty, so the header and items get no bounds, whereas the library's tab view arranges
        /// its header strip and the selected item's content.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var item in e.OldItems?.Cast<TabViewItem>() ?? Enumerable.Empty<TabViewItem>())
            {
                this.Children.Remove(item);
            }

            foreach (var item in e.NewItems?.Cast<TabViewItem>() ?? Enumerable.Empty<TabViewItem>())
            {
                this.Children.Add(item);
            }

            if (this.SelectedItem == null || !this.Items.Contains(this.SelectedItem))
            {
                this.SelectedItem = this.Items.FirstOrDefault(i => i.IsEnabled);
            }

            this.ShowSelection();
        }

        private void ShowSelection()
        {
            foreach (var item in this.Items)
            {
                item.IsSelected = item == this.SelectedItem;
            }
        }

        private static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadTabView)bindable).ShowSelection();
        }
    }
}
