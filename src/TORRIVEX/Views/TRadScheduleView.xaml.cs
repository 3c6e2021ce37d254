/*
 * Shows one day's schedule as a flat list: for the displayed date, the items of each group
 * description that overlap the time window, preceded by a header row for the group. Setting
 * SelectedDate sets DisplayDate to its date part. Changes to DisplayDate, StartTime, EndTime,
 * DayViewDefinition or the GroupOptions collection rebuild the rows through Refresh. Items are
 * read by reflection, so any object with DateTime StartTime and EndTime properties can be
 * scheduled, and a row template selector picks between the definition's group header and item
 * templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.XamarinForms.DataControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Views
{
    /// <summary>
    /// A day's schedule: for the selected date, each group (ItemsSourceGroupDescription in
    /// GroupOptions) under its header, with its items that fall between StartTime and EndTime, in
    /// the templates of DayViewDefinition.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TRadScheduleView : ContentView
    {
        /// <summary>
        /// Defaults to two-way binding, so a value set on the view is written back to its bound
        /// source.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create(nameof(SelectedDate), typeof(DateTime), typeof(TRadScheduleView), DateTime.Today, BindingMode.TwoWay, propertyChanged: OnSelectedDateChanged);

        public static readonly BindableProperty DisplayDateProperty =
            BindableProperty.Create(nameof(DisplayDate), typeof(DateTime), typeof(TRadScheduleView), DateTime.Today, propertyChanged: OnDisplayDateChanged);

        public static readonly BindableProperty StartTimeProperty =
            BindableProperty.Create(nameof(StartTime), typeof(TimeSpan), typeof(TRadScheduleView), TimeSpan.Zero, propertyChanged: OnScheduleChanged);

        /// <summary>
        /// With the default window of zero to one day, every item that overlaps the displayed day
        /// is shown.
        /// </summary>
        public static readonly BindableProperty EndTimeProperty =
            BindableProperty.Create(nameof(EndTime), typeof(TimeSpan), typeof(TRadScheduleView), TimeSpan.FromDays(1), propertyChanged: OnScheduleChanged);

        public static readonly BindableProperty DayViewDefinitionProperty =
            BindableProperty.Create(nameof(DayViewDefinition), typeof(TimelineViewDefinition), typeof(TRadScheduleView), propertyChanged: OnScheduleChanged);

        public static readonly BindableProperty ItemHeightProperty =
            BindableProperty.Create(nameof(ItemHeight), typeof(double), typeof(TRadScheduleView), 50d);

        public TRadScheduleView()
        {
            InitializeComponent();
            // The list view exists only after InitializeComponent, so the selector and the handler
            // are attached after it.
            this.listView.ItemTemplateSelector = new RowTemplateSelector(this);
            this.listView.GroupOptions.CollectionChanged += (sender, e) => this.Refresh();
        }

        public event EventHandler<DateTime> DisplayDateChanged;

        public DateTime SelectedDate
        {
            get { return (DateTime)this.GetValue(SelectedDateProperty); }
            set { this.SetValue(SelectedDateProperty, value); }
        }

        public DateTime DisplayDate
        {
            get { return (DateTime)this.GetValue(DisplayDateProperty); }
            set { this.SetValue(DisplayDateProperty, value); }
        }

        public TimeSpan StartTime
        {
            get { return (TimeSpan)this.GetValue(StartTimeProperty); }
            set { this.SetValue(StartTimeProperty, value); }
        }

        public TimeSpan EndTime
        {
            get { return (TimeSpan)this.GetValue(EndTimeProperty); }
            set { this.SetValue(EndTimeProperty, value); }
        }

        public TimelineViewDefinition DayViewDefinition
        {
            get { return (TimelineViewDefinition)this.GetValue(DayViewDefinitionProperty); }
            set { this.SetValue(DayViewDefinitionProperty, value); }
        }

        public double ItemHeight
        {
            get { return (double)this.GetValue(ItemHeightProperty); }
            set { this.SetValue(ItemHeightProperty, value); }
        }

        public string EdgesMode { get; set; }

        public string DisplayMode { get; set; }

        public string GroupedHeaderMode { get; set; }

        public bool ShowCurrentTimeDivider { get; set; }

        public IList<object> GroupOptions => this.listView.GroupOptions;

        public ScheduleListView ListView => this.listView;

        private void Refresh()
        {
            var day = this.DisplayDate.Date;
            var rows = new List<object>();
            // Only ItemsSourceGroupDescription entries of GroupOptions produce rows; other objects
            // in it are skipped.
            foreach (var group in this.GroupOptions.OfType<ItemsSourceGroupDescription>())
            {
                // A group without an ItemsSource is treated as empty. Only items with DateTime
                // StartTime and EndTime pass the filter, so the cast in the ordering always finds
                // one.
                var items = (group.ItemsSource ?? new object[0]).Cast<object>()
                    .Where(item => this.IsShown(item, day))
                    .OrderBy(item => (DateTime)Get(item, "StartTime"))
                    .ToList();
                // A group with no items in the window gets no header either.
                if (items.Count > 0)
                {
                    rows.Add(new GroupHeader { Key = group.GroupKey });
                    rows.AddRange(items);
                }
            }

            // The list is replaced as a whole, not edited, so each refresh rebuilds every row.
            this.listView.ItemsSource = rows;
        }

        private bool IsShown(object item, DateTime day)
        {
            // An item is shown when it overlaps the window. With StartTime 08:00 and EndTime
            // 18:00, an item from 07:30 to 08:15 is shown because it ends after 08:00, while one
            // from 18:00 to 19:00 is not, since it does not start before 18:00.
            return Get(item, "StartTime") is DateTime start && Get(item, "EndTime") is DateTime end
                && start < day + this.EndTime && end > day + this.StartTime;
        }

        /// <summary>
        /// A missing property gives null, which the type patterns in IsShown reject.
        /// </summary>
        private static object Get(object item, string property) => item.GetType().GetProperty(property)?.GetValue(item);

        /// <summary>
        /// Dropping the time part means only the day matters to the list.
        /// </summary>
        private static void OnSelectedDateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TRadScheduleView)bindable).DisplayDate = ((DateTime)newValue).Date;
        }

        private static void OnDisplayDateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (TRadScheduleView)bindable;
            view.Refresh();
            // Listeners are told after the rows are rebuilt.
            view.DisplayDateChanged?.Invoke(view, (DateTime)newValue);
        }

        private static void OnScheduleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TRadScheduleView)bindable).Refresh();
        }

        /// <summary>
        /// A group's header row; its Key is the group's key.
        /// </summary>
        private class GroupHeader
        {
            public object Key { get; set; }

            public override string ToString() => this.Key?.ToString();
        }

        private class RowTemplateSelector : DataTemplateSelector
        {
            private readonly TRadScheduleView view;

            public RowTemplateSelector(TRadScheduleView view)
            {
                this.view = view;
            }

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                // Group headers take GroupHeaderTemplate and every item takes DayHeaderTemplate;
                // with no DayViewDefinition both are null.
                return item is GroupHeader ? this.view.DayViewDefinition?.GroupHeaderTemplate : this.view.DayViewDefinition?.DayHeaderTemplate;
            }
        }
    }
}
