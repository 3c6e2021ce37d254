// Stand-in for the controls' library (which cannot be had): the settings and pop-ups of a PDF
// viewer that styles reach. They hold their colours and draw nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.PdfViewer
{
    public class SelectionSettings : BindableObject
    {
        public Color SelectionIndicatorColor { get; set; }

        public Color SelectionFill { get; set; }
    }

    public class SearchSettings : BindableObject
    {
        public Color MainSearchResultFill { get; set; }

        public Color SearchResultsFill { get; set; }
    }

    public class SelectionMenu : View
    {
        public static readonly BindableProperty FillProperty =
            BindableProperty.Create(nameof(Fill), typeof(Color), typeof(SelectionMenu), Color.Default);

        public Color Fill
        {
            get { return (Color)this.GetValue(FillProperty); }
            set { this.SetValue(FillProperty, value); }
        }
    }

    public class SearchToast : View
    {
        public static readonly BindableProperty FillProperty =
            BindableProperty.Create(nameof(Fill), typeof(Color), typeof(SearchToast), Color.Default);

        public Color Fill
        {
            get { return (Color)this.GetValue(FillProperty); }
            set { this.SetValue(FillProperty, value); }
        }
    }
}
