// Stand-in for the controls' library (which cannot be had): an accordion, a column of expandable
// items of which one at a time is expanded; with CanCollapseAllItems, the open one also closes.
// It draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadAccordion : Layout<AccordionItem>
    {
        /// <summary>
        /// Spacing and the three animation settings are only stored. Items get no spacing, and
        /// expanding is never animated, as the library's accordion does.
        /// </summary>
        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create(nameof(Spacing), typeof(double), typeof(RadAccordion));

        public static readonly BindableProperty IsAnimationEnabledProperty =
            BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(RadAccordion), true);

        public static readonly BindableProperty AnimationDurationProperty =
            BindableProperty.Create(nameof(AnimationDuration), typeof(int), typeof(RadAccordion), 300);

        public static readonly BindableProperty AnimationEasingProperty =
            BindableProperty.Create(nameof(AnimationEasing), typeof(Easing), typeof(RadAccordion), Easing.Linear);

        public static readonly BindableProperty CanCollapseAllItemsProperty =
            BindableProperty.Create(nameof(CanCollapseAllItems), typeof(bool), typeof(RadAccordion), false);

        public double Spacing
        {
            get { return (double)this.GetValue(SpacingProperty); }
            set { this.SetValue(SpacingProperty, value); }
        }

        public bool IsAnimationEnabled
        {
            get { return (bool)this.GetValue(IsAnimationEnabledProperty); }
            set { this.SetValue(IsAnimationEnabledProperty, value); }
        }

        public int AnimationDuration
        {
            get { return (int)this.GetValue(AnimationDurationProperty); }
            set { this.SetValue(AnimationDurationProperty, value); }
        }

        public Easing AnimationEasing
        {
            get { return (Easing)this.GetValue(AnimationEasingProperty); }
            set { this.SetValue(AnimationEasingProperty, value); }
        }

        public bool CanCollapseAllItems
        {
            get { return (bool)this.GetValue(CanCollapseAllItemsProperty); }
            set { this.SetValue(CanCollapseAllItemsProperty, value); }
        }

        internal void Toggle(AccordionItem item)
        {
            if (item.IsExpanded)
            {
                if (this.CanCollapseAllItems)
                {
                    item.IsExpanded = false;
                }

                return;
            }

            foreach (var other in this.Children)
            {
                other.IsExpanded = other == item;
            }
        }

        /// <summary>
        /// Left empty, so the items are never arranged in a column as the library's accordion
        /// arranges them.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }
    }
}
