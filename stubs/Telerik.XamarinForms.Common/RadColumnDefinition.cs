// Stand-in for the controls' library (which cannot be had): a column's width, kept as a resource.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class RadColumnDefinition : BindableObject
    {
        public static readonly BindableProperty WidthProperty =
            BindableProperty.Create(nameof(Width), typeof(GridLength), typeof(RadColumnDefinition), GridLength.Star);

        public GridLength Width
        {
            get { return (GridLength)this.GetValue(WidthProperty); }
            set { this.SetValue(WidthProperty, value); }
        }
    }
}
