// Stand-in for the controls' library (which cannot be had): the ready-made items of a PDF viewer's
// toolbar. The phone has no icon font, so each is named by its text; the page items turn the
// viewer's pages, Go To Page and Search ask for a page number or a text and show that page or the
// first page that holds the text, and Layout Mode switches between single page and continuous.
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
            this.Command = new Command(() =>
            {
                this.PdfViewer.IsContinuous = !this.PdfViewer.IsContinuous;
                this.PdfViewer.ShowPage(this.PdfViewer.PageNumber);
            });
        }
    }

    public class NavigateToPageToolbarItem : PdfViewerToolbarItemBase
    {
        public NavigateToPageToolbarItem()
        {
            this.Text = "Go To Page";
            this.Command = new Command(async () =>
            {
                if (int.TryParse(await this.Page.DisplayPromptAsync(this.Text, "Page number", keyboard: Keyboard.Numeric), out var number))
                {
                    this.PdfViewer.ShowPage(number);
                }
            });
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
            this.Command = new Command(async () =>
            {
                var text = (await this.Page.DisplayPromptAsync(this.Text, "Text to find"))?.Trim();
                var page = string.IsNullOrEmpty(text) ? -1 : this.PdfViewer.FindPage(text);
                if (page > 0)
                {
                    this.PdfViewer.ShowPage(page);
                }
                else if (page == 0)
                {
                    await this.Page.DisplayAlert(this.Text, $"No page holds \"{text}\".", "OK");
                }
            });
        }

        public TextSearchTrigger TextSearchTrigger { get; set; }

        public Style ToastStyle { get; set; }
    }
}
