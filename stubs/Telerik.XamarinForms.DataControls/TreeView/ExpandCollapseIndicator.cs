// Stand-in for the controls' library (which cannot be had): the glyph that tells whether a node is
// expanded, collapsed, loading or a leaf.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.TreeView
{
    public class ExpandCollapseIndicator : Label
    {
        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(ExpandCollapseIndicator), false, propertyChanged: OnStateChanged);

        public static readonly BindableProperty IsLeafProperty =
            BindableProperty.Create(nameof(IsLeaf), typeof(bool), typeof(ExpandCollapseIndicator), false, propertyChanged: OnStateChanged);

        public static readonly BindableProperty IsLoadingProperty =
            BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(ExpandCollapseIndicator), false, propertyChanged: OnStateChanged);

        public static readonly BindableProperty IsLoadOnDemandEnabledProperty =
            BindableProperty.Create(nameof(IsLoadOnDemandEnabled), typeof(bool), typeof(ExpandCollapseIndicator), false);

        public ExpandCollapseIndicator()
        {
            this.Text = "\u25B8";
        }

        public bool IsExpanded
        {
            get { return (bool)this.GetValue(IsExpandedProperty); }
            set { this.SetValue(IsExpandedProperty, value); }
        }

        public bool IsLeaf
        {
            get { return (bool)this.GetValue(IsLeafProperty); }
            set { this.SetValue(IsLeafProperty, value); }
        }

        public bool IsLoading
        {
            get { return (bool)this.GetValue(IsLoadingProperty); }
            set { this.SetValue(IsLoadingProperty, value); }
        }

        public bool IsLoadOnDemandEnabled
        {
            get { return (bool)this.GetValue(IsLoadOnDemandEnabledProperty); }
            set { this.SetValue(IsLoadOnDemandEnabledProperty, value); }
        }

        private static void OnStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var indicator = (ExpandCollapseIndicator)bindable;
            indicator.Text = indicator.IsLeaf || indicator.IsLoading ? "" : indicator.IsExpanded ? "\u25BE" : "\u25B8";
        }
    }
}
