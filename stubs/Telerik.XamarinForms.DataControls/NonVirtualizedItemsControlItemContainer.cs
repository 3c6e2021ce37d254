// Stand-in for the controls' library (which cannot be had): the container of one item of a simple
// items control, as styles target it; it holds its text colour.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public class NonVirtualizedItemsControlItemContainer : ContentView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(NonVirtualizedItemsControlItemContainer), Color.Default);

        public Color TextColor
        {
            get { return (Color)this.GetValue(TextColorProperty); }
            set { this.SetValue(TextColorProperty, value); }
        }
    }
}
