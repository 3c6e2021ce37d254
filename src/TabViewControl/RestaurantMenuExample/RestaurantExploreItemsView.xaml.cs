/*
 * Shows restaurant menu items in a grid list view whose taps can toggle each item's saved state
 * and whose item height follows its width. Taps only change an item when the bindable IsSelectable
 * flag is on, and on platforms other than Android each size change recomputes the grid's item
 * length.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;

namespace TORRIVEX.Examples.TabViewControl.RestaurantMenuExample
{
    public partial class RestaurantExploreItemsView : ContentView
    {
        /// <summary>
        /// Defaults to false, so taps change nothing until the flag is set.
        /// </summary>
        public static readonly BindableProperty IsSelectableProperty =
            BindableProperty.Create(
                propertyName: "IsSelectable",
                returnType: typeof(bool),
                declaringType: typeof(RestaurantExploreItemsView),
                defaultValue: false);

        public bool IsSelectable
        {
            get { return (bool)GetValue(IsSelectableProperty); }
            set { SetValue(IsSelectableProperty, value); }
        }

        public RestaurantExploreItemsView()
        {
            InitializeComponent();
        }

        private void OnItemTapped(object sender, ItemTapEventArgs eventArgs)
        {
            if (IsSelectable)
            {
                // The cast throws InvalidCastException if a tapped item is not a
                // RestaurantMenuItem.
                var menuItem = (RestaurantMenuItem)eventArgs.Item;
                menuItem.IsSaved = !menuItem.IsSaved;
            }
        }

        private void OnSizeChanged(object sender, EventArgs eventArgs)
        {
            // On Android the layout keeps its current ItemLength.
            if (Device.RuntimePlatform == Device.Android)
            {
                return;
            }

            var listView = (RadListView)sender;
            var definition = (ListViewGridLayout)listView.LayoutDefinition;
            var spanCount = definition.SpanCount;
            var totalHorizontalSpacing = (spanCount - 1) * definition.HorizontalItemSpacing;
            // With width 300, SpanCount 2 and spacing 10, each column is (300 − 10) / 2 = 145
            // wide.
            var itemContainerWidth = (listView.Width - totalHorizontalSpacing) / spanCount;

            // Making items 1.5 times their column width keeps that ratio as the view resizes, so
            // 145 gives 217.5.
            definition.ItemLength = 1.5 * itemContainerWidth;
        }
    }
}
