// Stand-in for the controls' library (which cannot be had): a list's filter that keeps the items
// its delegate accepts.
using System;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.ListView
{
    public class DelegateFilterDescriptor : FilterDescriptorBase
    {
        public static readonly BindableProperty FilterProperty =
            BindableProperty.Create(nameof(Filter), typeof(Func<object, bool>), typeof(DelegateFilterDescriptor));

        public Func<object, bool> Filter
        {
            get { return (Func<object, bool>)this.GetValue(FilterProperty); }
            set { this.SetValue(FilterProperty, value); }
        }

        public override bool PassesFilter(object item) => this.Filter == null || this.Filter(item);
    }
}
