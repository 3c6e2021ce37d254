// Stand-in for the controls' library (which cannot be had): a list that holds its items, their
// template, its selection and its group descriptors, and raises its item-tap when an item is
// tapped. It draws nothing; the phone's stand-in shows the rows.
using System;
using System.Collections;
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

        /// <summary>
        /// What a tap on an item does: selects it (unless selection is off) and raises ItemTapped.
        /// </summary>
        public void TapItem(object item)
        {
            if (this.SelectionMode != SelectionMode.None)
            {
                this.SelectedItem = item;
            }

            this.ItemTapped?.Invoke(this, new ItemTapEventArgs(item));
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var descriptor in this.GroupDescriptors)
            {
                SetInheritedBindingContext(descriptor, this.BindingContext);
            }

            Telerik.XamarinForms.Common.StandInContent.Inherit(this, this.LayoutDefinition, this.ItemStyle, this.SelectedItemStyle, this.PressedItemStyle, this.GroupHeaderStyle);
        }
    }
}
