// Stand-in for the controls' library (which cannot be had): the spinner in a list picker's popup;
// it holds the item it is turned to until the user accepts or cancels, and shows that item through
// SelectedItemTemplate where the picker has one.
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

        public DataTemplate SelectedItemTemplate { get; set; }

        /// <summary>
        /// The rows as they show: the item turned to through SelectedItemTemplate, the others through ItemTemplate.
        /// </summary>
        public DataTemplate ShownItemTemplate => this.SelectedItemTemplate == null ? this.ItemTemplate : new SelectedRowSelector(this);

        public string DisplayMemberPath { get; set; }

        public object SelectedItem
        {
            get { return this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        private sealed class SelectedRowSelector : DataTemplateSelector
        {
            private readonly ListSelectorView view;

            public SelectedRowSelector(ListSelectorView view)
            {
                this.view = view;
            }

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                return Equals(item, this.view.SelectedItem) ? this.view.SelectedItemTemplate : this.view.ItemTemplate;
            }
        }
    }
}
