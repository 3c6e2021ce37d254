// Stand-in for the controls' library (which cannot be had): the border of an input; it holds its
// colour and thickness.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class BorderStyle : BindableObject
    {
        public Color BorderColor { get; set; }

        public Thickness BorderThickness { get; set; }
    }
}
