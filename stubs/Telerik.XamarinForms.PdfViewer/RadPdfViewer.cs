// Stand-in for the controls' library (which cannot be had): a PDF viewer. It loads the document its
// Source gives (read with PdfPig), hands it on through Document, and keeps the page shown and its
// layout mode; it draws nothing: its Text is the shown page's number and text (in continuous mode,
// each page's from the shown one on), for the phone's stand-in to show.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using UglyToad.PdfPig;
using Xamarin.Forms;

namespace Telerik.XamarinForms.PdfViewer
{
    public class RadPdfViewer : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(Func<CancellationToken, Task<Stream>>), typeof(RadPdfViewer), propertyChanged: OnSourceChanged);

        public static readonly BindableProperty DocumentProperty =
            BindableProperty.Create(nameof(Document), typeof(PdfDocument), typeof(RadPdfViewer), null, BindingMode.OneWayToSource, propertyChanged: (b, o, n) => ((RadPdfViewer)b).ShowPage(1));

        /// <summary>
        /// SelectionSettings and SearchSettings are only stored here, and nothing in this stub
        /// reads them. The library's viewer applies them when the user selects text and when it
        /// searches.
        /// </summary>
        public static readonly BindableProperty SelectionSettingsProperty =
            BindableProperty.Create(nameof(SelectionSettings), typeof(SelectionSettings), typeof(RadPdfViewer));

        public static readonly BindableProperty SearchSettingsProperty =
            BindableProperty.Create(nameof(SearchSettings), typeof(SearchSettings), typeof(RadPdfViewer));

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(RadPdfViewer));

        public Func<CancellationToken, Task<Stream>> Source
        {
            get { return (Func<CancellationToken, Task<Stream>>)this.GetValue(SourceProperty); }
            set { this.SetValue(SourceProperty, value); }
        }

        public PdfDocument Document
        {
            get { return (PdfDocument)this.GetValue(DocumentProperty); }
            set { this.SetValue(DocumentProperty, value); }
        }

        public SelectionSettings SelectionSettings
        {
            get { return (SelectionSettings)this.GetValue(SelectionSettingsProperty); }
            set { this.SetValue(SelectionSettingsProperty, value); }
        }

        public SearchSettings SearchSettings
        {
            get { return (SearchSettings)this.GetValue(SearchSettingsProperty); }
            set { this.SetValue(SearchSettingsProperty, value); }
        }

        public int PageNumber { get; private set; }

        internal bool IsContinuous { get; set; }

        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            private set { this.SetValue(TextProperty, value); }
        }

        public void ShowPage(int number)
        {
            var count = this.Document?.NumberOfPages ?? 0;
            if (count == 0)
            {
                this.PageNumber = 0;
                this.Text = "(no document)";
                return;
            }

            this.PageNumber = Math.Max(1, Math.Min(count, number));
            var shown = Enumerable.Range(this.PageNumber, this.IsContinuous ? count - this.PageNumber + 1 : 1);
            this.Text = (this.IsContinuous ? "Continuous: " : "") + string.Join(" ", shown.Select(n => $"Page {n} of {count}: {this.PageText(n)}"));
        }

        /// <summary>
        /// The number of the first page whose text holds the given text, ignoring case; 0 if none does.
        /// </summary>
        internal int FindPage(string text)
        {
            return Enumerable.Range(1, this.Document?.NumberOfPages ?? 0).FirstOrDefault(n => this.PageText(n).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private string PageText(int number) => string.Join(" ", this.Document.GetPage(number).GetWords().Select(w => w.Text));

        private static async void OnSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var viewer = (RadPdfViewer)bindable;
            var source = (Func<CancellationToken, Task<Stream>>)newValue;
            var stream = source == null ? null : await source(CancellationToken.None);
            if (stream == null)
            {
                viewer.Document = null;
                return;
            }

            using (stream)
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                var document = PdfDocument.Open(memory.ToArray());
                Device.BeginInvokeOnMainThread(() => viewer.Document = document);
            }
        }
    }
}
