// Stand-in for the controls' library (which cannot be had): a list that holds its items, their
// template, its selection and its group descriptors, and raises its item-tap when an item is
// tapped. It draws nothing; the phone's stand-in shows the rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public enum SelectionMode
    {
        None,
        Single,
        Multiple
    }

    public class RadListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadListView));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RadListView));

        public static readonly BindableProperty ItemTemplateSelectorProperty =
            BindableProperty.Create(nameof(ItemTemplateSelector), typeof(DataTemplateSelector), typeof(RadListView));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadListView), null, BindingMode.TwoWay);

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(RadListView), SelectionMode.Single);

        public static readonly BindableProperty LayoutDefinitionProperty =
            BindableProperty.Create(nameof(LayoutDefinition), typeof(ListViewLayoutBase), typeof(RadListView));

        public static readonly BindableProperty ItemStyleProperty =
            BindableProperty.Create(nameof(ItemStyle), typeof(ListViewItemStyle), typeof(RadListView));

        public static readonly BindableProperty SelectedItemStyleProperty =
            BindableProperty.Create(nameof(SelectedItemStyle), typeof(ListViewItemStyle), typeof(RadListView));

        public static readonly BindableProperty PressedItemStyleProperty =
            BindableProperty.Create(nameof(PressedItemStyle), typeof(ListViewItemStyle), typeof(RadListView));

        public static readonly BindableProperty GroupHeaderStyleProperty =
            BindableProperty.Create(nameof(GroupHeaderStyle), typeof(ListViewGroupStyle), typeof(RadListView));

        public static readonly BindableProperty GroupHeaderTemplateProperty =
            BindableProperty.Create(nameof(GroupHeaderTemplate), typeof(DataTemplate), typeof(RadListView));

        public static readonly BindableProperty HeaderTemplateProperty =
            BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(RadListView), propertyChanged: (b, o, n) => ((RadListView)b).HeaderView = ((RadListView)b).Create((DataTemplate)n, ((RadListView)b).HeaderView));

        public static readonly BindableProperty FooterTemplateProperty =
            BindableProperty.Create(nameof(FooterTemplate), typeof(DataTemplate), typeof(RadListView), propertyChanged: (b, o, n) => ((RadListView)b).FooterView = ((RadListView)b).Create((DataTemplate)n, ((RadListView)b).FooterView));

        public static readonly BindableProperty ItemSwipeContentTemplateProperty =
            BindableProperty.Create(nameof(ItemSwipeContentTemplate), typeof(DataTemplate), typeof(RadListView));

        public static readonly BindableProperty IsItemSwipeEnabledProperty =
            BindableProperty.Create(nameof(IsItemSwipeEnabled), typeof(bool), typeof(RadListView), false);

        public static readonly BindableProperty IsItemsReorderEnabledProperty =
            BindableProperty.Create(nameof(IsItemsReorderEnabled), typeof(bool), typeof(RadListView), false);

        private readonly Dictionary<object, GroupHeaderContext> groups = new Dictionary<object, GroupHeaderContext>();
        private object swipedItem;
        private View swipeContent;

        private ObservableCollection<FilterDescriptorBase> filterDescriptors;

        public RadListView()
        {
            this.GroupDescriptors = new ObservableCollection<GroupDescriptorBase>();
        }

        public event EventHandler<ItemTapEventArgs> ItemTapped;

        public IEnumerable ItemsSource
        {
            // The items shown: those that every filter descriptor passes.
            get { return this.Filtered((IEnumerable)this.GetValue(ItemsSourceProperty)); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)this.GetValue(ItemTemplateProperty); }
            set { this.SetValue(ItemTemplateProperty, value); }
        }

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)this.GetValue(ItemTemplateSelectorProperty); }
            set { this.SetValue(ItemTemplateSelectorProperty, value); }
        }

        public object SelectedItem
        {
            get { return this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        public SelectionMode SelectionMode
        {
            get { return (SelectionMode)this.GetValue(SelectionModeProperty); }
            set { this.SetValue(SelectionModeProperty, value); }
        }

        public ListViewLayoutBase LayoutDefinition
        {
            get { return (ListViewLayoutBase)this.GetValue(LayoutDefinitionProperty); }
            set { this.SetValue(LayoutDefinitionProperty, value); }
        }

        public ListViewItemStyle ItemStyle
        {
            get { return (ListViewItemStyle)this.GetValue(ItemStyleProperty); }
            set { this.SetValue(ItemStyleProperty, value); }
        }

        public ListViewItemStyle SelectedItemStyle
        {
            get { return (ListViewItemStyle)this.GetValue(SelectedItemStyleProperty); }
            set { this.SetValue(SelectedItemStyleProperty, value); }
        }

        public ListViewItemStyle PressedItemStyle
        {
            get { return (ListViewItemStyle)this.GetValue(PressedItemStyleProperty); }
            set { this.SetValue(PressedItemStyleProperty, value); }
        }

        public ListViewGroupStyle GroupHeaderStyle
        {
            get { return (ListViewGroupStyle)this.GetValue(GroupHeaderStyleProperty); }
            set { this.SetValue(GroupHeaderStyleProperty, value); }
        }

        public DataTemplate GroupHeaderTemplate
        {
            get { return (DataTemplate)this.GetValue(GroupHeaderTemplateProperty); }
            set { this.SetValue(GroupHeaderTemplateProperty, value); }
        }

        public ObservableCollection<GroupDescriptorBase> GroupDescriptors { get; }

        public ObservableCollection<FilterDescriptorBase> FilterDescriptors
        {
            get
            {
                if (this.filterDescriptors == null)
                {
                    this.filterDescriptors = new ObservableCollection<FilterDescriptorBase>();
                    this.filterDescriptors.CollectionChanged += (sender, e) => this.InheritFilterContext();
                    this.BindingContextChanged += (sender, e) => this.InheritFilterContext();
                }

                return this.filterDescriptors;
            }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)this.GetValue(HeaderTemplateProperty); }
            set { this.SetValue(HeaderTemplateProperty, value); }
        }

        public DataTemplate FooterTemplate
        {
            get { return (DataTemplate)this.GetValue(FooterTemplateProperty); }
            set { this.SetValue(FooterTemplateProperty, value); }
        }

        public DataTemplate ItemSwipeContentTemplate
        {
            get { return (DataTemplate)this.GetValue(ItemSwipeContentTemplateProperty); }
            set { this.SetValue(ItemSwipeContentTemplateProperty, value); }
        }

        public bool IsItemSwipeEnabled
        {
            get { return (bool)this.GetValue(IsItemSwipeEnabledProperty); }
            set { this.SetValue(IsItemSwipeEnabledProperty, value); }
        }

        public bool IsItemsReorderEnabled
        {
            get { return (bool)this.GetValue(IsItemsReorderEnabledProperty); }
            set { this.SetValue(IsItemsReorderEnabledProperty, value); }
        }

        public Thickness SwipeOffset { get; set; }

        public double SwipeThreshold { get; set; }

        /// <summary>
        /// The header made from HeaderTemplate, shown above the items.
        /// </summary>
        public View HeaderView { get; private set; }

        /// <summary>
        /// The footer made from FooterTemplate, shown below the items.
        /// </summary>
        public View FooterView { get; private set; }

        /// <summary>
        /// The swipe content of the item swiped open, made from ItemSwipeContentTemplate.
        /// </summary>
        public View SwipeContent
        {
            get
            {
                if (this.swipedItem == null || this.ItemSwipeContentTemplate == null)
                {
                    return null;
                }

                if (this.swipeContent == null || this.swipeContent.BindingContext != this.swipedItem)
                {
                    this.swipeContent = this.Create(this.ItemSwipeContentTemplate, this.swipeContent);
                    this.swipeContent.BindingContext = this.swipedItem;
                }

                return this.swipeContent;
            }
        }

        /// <summary>
        /// The rows the list shows when it groups its items: each group's header, then, while the
        /// group is expanded, its items. Null when the list does not group.
        /// </summary>
        public IEnumerable ShownItems
        {
            get
            {
                var descriptor = this.GroupDescriptors.OfType<PropertyGroupDescriptor>().FirstOrDefault();
                if (descriptor == null || this.ItemsSource == null)
                {
                    return null;
                }

                var rows = new List<object>();
                var shown = new List<GroupHeaderContext>();
                foreach (var item in this.ItemsSource.Cast<object>())
                {
                    var key = item?.GetType().GetProperty(descriptor.PropertyName)?.GetValue(item) ?? "";
                    if (!this.groups.TryGetValue(key, out var group))
                    {
                        group = this.groups[key] = new GroupHeaderContext { Key = key };
                    }

                    if (!shown.Contains(group))
                    {
                        group.Items.Clear();
                        shown.Add(group);
                    }

                    group.Items.Add(item);
                }

                var ordered = descriptor.SortOrder == Telerik.XamarinForms.Common.Data.SortOrder.Descending ? shown.OrderByDescending(g => g.Key) : shown.OrderBy(g => g.Key);
                foreach (var group in ordered)
                {
                    rows.Add(group);
                    if (group.IsExpanded)
                    {
                        rows.AddRange(group.Items);
                    }
                }

                return rows;
            }
        }

        /// <summary>
        /// The template of a shown row: GroupHeaderTemplate for a group, else ItemTemplate.
        /// </summary>
        public DataTemplate ShownItemTemplate => new ShownRowTemplateSelector(this);

        /// <summary>
        /// Closes the item's swipe content.
        /// </summary>
        public void EndItemSwipe(bool isAnimated)
        {
            this.swipedItem = null;
        }

        /// <summary>
        /// What a tap on an item does: selects it (unless selection is off) and raises ItemTapped.
        /// </summary>
        public void TapItem(object item)
        {
            // A group's header expands or collapses the group.
            if (item is GroupHeaderContext group)
            {
                group.IsExpanded = !group.IsExpanded;
                return;
            }

            // The phone's stand-in cannot drag or swipe: a tap holds an item (and swipes it open), a
            // tap on another item drops the held one there when reordering is on.
            if (this.IsItemsReorderEnabled && this.swipedItem != null && !Equals(this.swipedItem, item) && this.ItemsSource is IList items)
            {
                var held = this.swipedItem;
                var to = items.IndexOf(item);
                items.Remove(held);
                items.Insert(to, held);
                this.EndItemSwipe(false);
                return;
            }

            if (this.IsItemSwipeEnabled || this.IsItemsReorderEnabled)
            {
                this.swipedItem = Equals(this.swipedItem, item) ? null : item;
            }

            if (this.SelectionMode != SelectionMode.None)
            {
                this.SelectedItem = item;
            }

            this.ItemTapped?.Invoke(this, new ItemTapEventArgs(item));
        }

        /// <summary>
        /// Brings the item's row on screen; the phone's stand-in shows every row, so there is
        /// nothing to move.
        /// </summary>
        public void ScrollItemIntoView(object item)
        {
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var descriptor in this.GroupDescriptors)
            {
                SetInheritedBindingContext(descriptor, this.BindingContext);
            }

            Telerik.XamarinForms.Common.StandInContent.Inherit(this, this.HeaderView, this.FooterView);
            Telerik.XamarinForms.Common.StandInContent.Inherit(this, this.LayoutDefinition, this.ItemStyle, this.SelectedItemStyle, this.PressedItemStyle, this.GroupHeaderStyle);
        }

        private View Create(DataTemplate template, View old)
        {
            var view = template?.CreateContent() as View;
            Telerik.XamarinForms.Common.StandInContent.Adopt(this, old, view);
            return view;
        }

        private class ShownRowTemplateSelector : DataTemplateSelector
        {
            private readonly RadListView list;

            public ShownRowTemplateSelector(RadListView list)
            {
                this.list = list;
            }

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                if (item is GroupHeaderContext)
                {
                    return this.list.GroupHeaderTemplate;
                }

                var template = this.list.ItemTemplate ?? this.list.ItemTemplateSelector;
                return template is DataTemplateSelector selector ? selector.SelectTemplate(item, container) : template;
            }
        }

        private IEnumerable Filtered(IEnumerable source)
        {
            if (source == null || this.filterDescriptors == null || this.filterDescriptors.Count == 0)
            {
                return source;
            }

            return source.Cast<object>().Where(item => this.filterDescriptors.All(filter => filter.PassesFilter(item))).ToList();
        }

        private void InheritFilterContext()
        {
            foreach (var descriptor in this.filterDescriptors)
            {
                SetInheritedBindingContext(descriptor, this.BindingContext);
            }
        }
    }
}
