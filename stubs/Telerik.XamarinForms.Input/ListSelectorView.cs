// Stand-in for the controls' library (which cannot be had): the spinner in a list picker's popup;
// it holds the item it is turned to until the user accepts or cancels.
using System.Collections;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class ListSelectorView : View
    {
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListSelectorView));

        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        public string DisplayMemberPath { get; set; }

        public object SelectedItem
        {
            get { return this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }
    }
}
