// Stand-in for the controls' library (which cannot be had): the header strip of a tab view; it
// holds its colour and draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class TabViewHeader : BindableObject
    {
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(TabViewHeader), Color.Default);

        public Color BackgroundColor
        {
            get { return (Color)this.GetValue(BackgroundColorProperty); }
            set { this.SetValue(BackgroundColorProperty, value); }
        }
    }
}
