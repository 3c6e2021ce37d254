// Stand-in for the controls' library (which cannot be had): one tab of a tab view, its header and
// its content and whether it is selected; the content is shown only while the tab is selected.
// It draws nothing.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    [ContentProperty(nameof(Child))]
    public class TabViewItem : View
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(TabViewHeaderItem), typeof(TabViewItem), propertyChanged: OnHeaderChanged);

        public static readonly BindableProperty HeaderTextProperty =
            BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(TabViewItem), null, propertyChanged: OnHeaderTextChanged);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(TabViewItem), propertyChanged: OnContentChanged);

        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(TabViewItem), false, BindingMode.TwoWay, propertyChanged: OnIsSelectedChanged);

        public TabViewHeaderItem Header
        {
            get { return (TabViewHeaderItem)this.GetValue(HeaderProperty); }
            set { this.SetValue(HeaderProperty, value); }
        }

        public string HeaderText
        {
            get { return (string)this.GetValue(HeaderTextProperty); }
            set { this.SetValue(HeaderTextProperty, value); }
        }

        public View Content
        {
            get { return (View)this.GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        public bool IsSelected
        {
            get { return (bool)this.GetValue(IsSelectedProperty); }
            set { this.SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// A view written straight inside the tab: a header item is the tab's header, any other
        /// view its content.
        /// </summary>
        public View Child
        {
            get
            {
                return null;
            }

            set
            {
                if (value is TabViewHeaderItem header)
                {
                    this.Header = header;
                }
                else
                {
                    this.Content = value;
                }
            }
        }

        public override string ToString()
        {
            return this.Header?.Text ?? base.ToString();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.Header, this.Content);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == IsEnabledProperty.PropertyName && this.Header != null)
            {
                this.Header.IsEnabled = this.IsEnabled;
            }
        }

        private void Show()
        {
            if (this.Header != null)
            {
                this.Header.IsSelected = this.IsSelected;
                this.Header.IsEnabled = this.IsEnabled;
            }

            if (this.Content != null)
            {
                this.Content.IsVisible = this.IsSelected;
            }
        }

        private static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var item = (TabViewItem)bindable;
            StandInContent.Adopt(item, oldValue, newValue);
            if (newValue is TabViewHeaderItem header)
            {
                header.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => (item.Parent as RadTabView)?.Select(item)) });
            }

            item.Show();
        }

        private static void OnHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var item = (TabViewItem)bindable;
            if (item.Header == null)
            {
                item.Header = new TabViewHeaderItem();
            }

            item.Header.Text = (string)newValue;
        }

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
            ((TabViewItem)bindable).Show();
        }

        private static void OnIsSelectedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TabViewItem)bindable).Show();
        }
    }
}
