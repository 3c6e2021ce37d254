// Stand-in for the controls' library (which cannot be had): an item of a PDF viewer's toolbar; the
// viewer it acts on is its toolbar's.
using Xamarin.Forms;

namespace Telerik.XamarinForms.PdfViewer
{
    public class PdfViewerToolbarItemBase : Telerik.XamarinForms.Primitives.ToolbarItem
    {
        protected RadPdfViewer PdfViewer => (this.Parent as RadPdfViewerToolbar)?.PdfViewer;
    }
}
