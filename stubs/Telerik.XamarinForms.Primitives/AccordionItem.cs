// Stand-in for the controls' library (which cannot be had): one item of an accordion, its header
// and its content, shown only while the item is expanded. It draws nothing.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class AccordionItem : View
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(AccordionItemHeader), typeof(AccordionItem), propertyChanged: OnHeaderChanged);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(AccordionItem), propertyChanged: OnContentChanged);

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(AccordionItem), false, BindingMode.TwoWay, propertyChanged: OnIsExpandedChanged);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(AccordionItem), Color.Default);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(AccordionItem));

        public AccordionItemHeader Header
        {
            get { return (AccordionItemHeader)this.GetValue(HeaderProperty); }
            set { this.SetValue(HeaderProperty, value); }
        }

        public View Content
        {
            get { return (View)this.GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        public bool IsExpanded
        {
            get { return (bool)this.GetValue(IsExpandedProperty); }
            set { this.SetValue(IsExpandedProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)this.GetValue(BorderColorProperty); }
            set { this.SetValue(BorderColorProperty, value); }
        }

        public Thickness BorderThickness
        {
            get { return (Thickness)this.GetValue(BorderThicknessProperty); }
            set { this.SetValue(BorderThicknessProperty, value); }
        }

        /// <summary>
        /// What a tap on the header does: the accordion decides which items stay open.
        /// </summary>
        internal void ToggleExpand()
        {
            if (this.Parent is RadAccordion accordion)
            {
                accordion.Toggle(this);
            }
            else
            {
                this.IsExpanded = !this.IsExpanded;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.Header, this.Content);
        }

        private static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var item = (AccordionItem)bindable;
            StandInContent.Adopt(item, oldValue, newValue);
            if (newValue is AccordionItemHeader header)
            {
                header.Item = item;
            }
        }

        private void Show()
        {
            if (this.Header != null)
            {
                this.Header.IsExpanded = this.IsExpanded;
            }

            if (this.Content != null)
            {
                this.Content.IsVisible = this.IsExpanded;
            }
        }

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
            ((AccordionItem)bindable).Show();
        }

        private static void OnIsExpandedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((AccordionItem)bindable).Show();
        }
    }
}
