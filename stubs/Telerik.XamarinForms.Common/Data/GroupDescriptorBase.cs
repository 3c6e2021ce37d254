// Stand-in for the controls' library (which cannot be had): what a data control groups its items by.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common.Data
{
    public abstract class GroupDescriptorBase : BindableObject
    {
        public SortOrder SortOrder { get; set; }

        /// <summary>
        /// The key of the group that the item falls in.
        /// </summary>
        public abstract object GetKey(object item);
    }
}
