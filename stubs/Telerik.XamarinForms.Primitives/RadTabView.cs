// Stand-in for the controls' library (which cannot be had): a tab view that holds its tabs and which one is selected. It draws nothing: its tabs are its items, shown by their headers' text, and its child is the selected tab's content.
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadTabView : Layout<View>
    {
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(TabViewItem), typeof(RadTabView), default(TabViewItem), BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        public TabViewItem SelectedItem
        {
            get { return (TabViewItem)this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        public RadTabView()
        {
            this.Items = new ObservableCollection<TabViewItem>();
            this.Items.CollectionChanged += (sender, e) =>
            {
                if (this.SelectedItem == null || !this.Items.Contains(this.SelectedItem))
                {
                    this.SelectedItem = this.Items.FirstOrDefault();
                }
                else
                {
                    this.Update();
                }
            };
        }

        public ObservableCollection<TabViewItem> Items { get; }

        /// <summary>
        /// The tabs as a list, so that the phone's stand-in shows them and a pick selects one.
        /// </summary>
        public IEnumerable ItemsSource => this.Items;

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadTabView)bindable).Update();
        }

        private void Update()
        {
            this.Children.Clear();
            foreach (var item in this.Items)
            {
                item.IsSelected = item == this.SelectedItem;
                item.Header.IsSelected = item.IsSelected;
            }

            if (this.SelectedItem?.Content != null)
            {
                this.Children.Add(this.SelectedItem.Content);
            }
        }
    }
}
