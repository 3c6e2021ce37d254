// Stand-in for the controls' library (which cannot be had): a tab view that holds its tabs, its
// header strip and the selected tab, and shows that tab's content. It draws no tabs.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    [ContentProperty(nameof(Items))]
    public class RadTabView : View
    {
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(TabViewItem), typeof(RadTabView), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(TabViewHeader), typeof(RadTabView), propertyChanged: OnHeaderChanged);

        public static readonly BindableProperty IsContentSwipingEnabledProperty =
            BindableProperty.Create(nameof(IsContentSwipingEnabled), typeof(bool), typeof(RadTabView), true);

        public RadTabView()
        {
            var items = new ObservableCollection<TabViewItem>();
            items.CollectionChanged += (sender, e) =>
            {
                foreach (TabViewItem item in e.NewItems ?? new TabViewItem[0])
                {
                    StandInContent.Adopt(this, null, item);
                }

                if (this.SelectedItem == null && items.Count > 0)
                {
                    this.SelectedItem = items[0];
                }
            };
            this.Items = items;
            this.Header = new TabViewHeader();
        }

        /// <summary>
        /// The selected tab's content, shown before the header strip.
        /// </summary>
        public View SelectedContent => this.SelectedItem?.Content;

        public IList<TabViewItem> Items { get; }

        public TabViewItem SelectedItem
        {
            get { return (TabViewItem)this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        public TabViewHeader Header
        {
            get { return (TabViewHeader)this.GetValue(HeaderProperty); }
            set { this.SetValue(HeaderProperty, value); }
        }

        public bool IsContentSwipingEnabled
        {
            get { return (bool)this.GetValue(IsContentSwipingEnabledProperty); }
            set { this.SetValue(IsContentSwipingEnabledProperty, value); }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.Header);
            foreach (var item in this.Items)
            {
                StandInContent.Inherit(this, item);
            }
        }

        private static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue is TabViewItem oldItem)
            {
                oldItem.IsSelected = false;
            }

            if (newValue is TabViewItem newItem)
            {
                newItem.IsSelected = true;
            }

            ((RadTabView)bindable).OnPropertyChanged(nameof(SelectedContent));
        }
    }
}
