// Stand-in for the controls' library (which cannot be had): a tab view that holds its tabs and its
// selected tab, and shows the selected tab's content. It draws no header; the phone's stand-in
// lists the tabs as the rows of ItemsSource, and tapping one selects it.
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    [ContentProperty(nameof(Items))]
    public class RadTabView : ContentView
    {
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(TabViewItem), typeof(RadTabView), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(TabViewHeader), typeof(RadTabView));

        public RadTabView()
        {
            this.Items = new ObservableCollection<TabViewItem>();
            this.Items.CollectionChanged += (sender, e) =>
            {
                if (this.SelectedItem == null)
                {
                    this.SelectedItem = this.Items.FirstOrDefault();
                }
            };
        }

        public ObservableCollection<TabViewItem> Items { get; }

        public IEnumerable ItemsSource => this.Items;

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

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tabView = (RadTabView)bindable;
            foreach (var item in tabView.Items)
            {
                item.IsSelected = item == newValue;
            }

            tabView.Content = (newValue as TabViewItem)?.Content;
        }
    }
}
