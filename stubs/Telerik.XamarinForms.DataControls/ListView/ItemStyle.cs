// Stand-in for the controls' library (which cannot be had): the properties of an item's style that
// the app sets through SetValue/SetBinding on a list's item styles. They hold their values.
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.ListView
{
    public static class ItemStyle
    {
        public static readonly BindableProperty BackgroundColorProperty = ListViewItemStyle.BackgroundColorProperty;

        public static readonly BindableProperty BorderWidthProperty =
            BindableProperty.Create("BorderWidth", typeof(double), typeof(ListViewItemStyle), 0d,
                propertyChanged: (b, o, n) => ((ListViewItemStyle)b).BorderWidth = (double)n);
    }
}
