// Stand-in for the controls' library (which cannot be had): an item of a PDF viewer's toolbar; the
// viewer it acts on is its toolbar's, and it asks the user through the page it is on.
using Xamarin.Forms;

namespace Telerik.XamarinForms.PdfViewer
{
    public class PdfViewerToolbarItemBase : Telerik.XamarinForms.Primitives.ToolbarItem
    {
        protected RadPdfViewer PdfViewer => (this.Parent as RadPdfViewerToolbar)?.PdfViewer;

        protected Page Page
        {
            get
            {
                Element page = this;
                while (page != null && !(page is Page))
                {
                    page = page.Parent;
                }

                return (Page)page;
            }
        }
    }
}
