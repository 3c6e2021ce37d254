// Stand-in for the controls' library (which cannot be had): the ready-made items of a PDF viewer's
// toolbar. The phone shows glyphs no more, so each is named by its text; the page items turn the
// viewer's pages.
using Xamarin.Forms;

namespace Telerik.XamarinForms.PdfViewer
{
    public class NavigateToPreviousPageToolbarItem : PdfViewerToolbarItemBase
    {
        public NavigateToPreviousPageToolbarItem()
        {
            this.Text = "Previous Page";
            this.Command = new Command(() => this.PdfViewer?.ShowPage(this.PdfViewer.PageNumber - 1));
        }
    }

    public class NavigateToNextPageToolbarItem : PdfViewerToolbarItemBase
    {
        public NavigateToNextPageToolbarItem()
        {
            this.Text = "Next Page";
            this.Command = new Command(() => this.PdfViewer?.ShowPage(this.PdfViewer.PageNumber + 1));
        }
    }

    public class ToggleLayoutModeToolbarItem : PdfViewerToolbarItemBase
    {
        public ToggleLayoutModeToolbarItem()
        {
            this.Text = "Layout Mode";
        }
    }

    public class NavigateToPageToolbarItem : PdfViewerToolbarItemBase
    {
        public NavigateToPageToolbarItem()
        {
            this.Text = "Go To Page";
        }
    }

    public enum TextSearchTrigger
    {
        Completed,
        TextChanged
    }

    public class SearchToolbarItem : PdfViewerToolbarItemBase
    {
        public SearchToolbarItem()
        {
            this.Text = "Search";
        }

        public TextSearchTrigger TextSearchTrigger { get; set; }

        public Style ToastStyle { get; set; }
    }
}
