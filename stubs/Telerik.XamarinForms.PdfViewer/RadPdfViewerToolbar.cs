// Stand-in for the controls' library (which cannot be had): the toolbar of a PDF viewer: it holds
// its items and the viewer they act on. It lays nothing out.
using Xamarin.Forms;

namespace Telerik.XamarinForms.PdfViewer
{
    public class RadPdfViewerToolbar : Layout<View>
    {
        public static readonly BindableProperty PdfViewerProperty =
            BindableProperty.Create(nameof(PdfViewer), typeof(RadPdfViewer), typeof(RadPdfViewerToolbar));

        public static readonly BindableProperty IsScrollableProperty =
            BindableProperty.Create(nameof(IsScrollable), typeof(bool), typeof(RadPdfViewerToolbar), false);

        public static readonly BindableProperty BackButtonTextColorProperty =
            BindableProperty.Create(nameof(BackButtonTextColor), typeof(Color), typeof(RadPdfViewerToolbar), Color.Default);

        public RadPdfViewer PdfViewer
        {
            get { return (RadPdfViewer)this.GetValue(PdfViewerProperty); }
            set { this.SetValue(PdfViewerProperty, value); }
        }

        public bool IsScrollable
        {
            get { return (bool)this.GetValue(IsScrollableProperty); }
            set { this.SetValue(IsScrollableProperty, value); }
        }

        public Color BackButtonTextColor
        {
            get { return (Color)this.GetValue(BackButtonTextColorProperty); }
            set { this.SetValue(BackButtonTextColorProperty, value); }
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }
    }
}
