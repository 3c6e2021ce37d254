using System.Windows.Input;
using Telerik.XamarinForms.RichTextEditor;
using Xamarin.Forms;

namespace TORRIVEX.Examples.RichTextEditorControl.ImportExportExample
{
    public class ImportExportViewModel : ViewModelBase
    {
        private string source;

        public ImportExportViewModel()
        {
            this.source = "<h1>Import and Export</h1><p>Open a document of the app's folder, or save this text as HTML, plain text or a Word document.</p>";
            // The open page gets a callback that replaces Source, so the chosen document shows in
            // the editor.
            this.OpenCommand = new Command(async () =>
                await Application.Current.MainPage.Navigation.PushModalAsync(new FileOpenView
                {
                    BindingContext = new FileOpenViewModel(html => this.Source = html)
                }));
            // The parameter must be the editor itself, since a null one throws. Its HTML is read
            // when tapped, so the current edits are what gets saved.
            this.SaveCommand = new Command<RadRichTextEditor>(async editor =>
            {
                var html = await editor.GetHtmlAsync();
                await Application.Current.MainPage.Navigation.PushModalAsync(new FileSaveView
                {
                    BindingContext = new FileSaveViewModel(html)
                });
            });
        }

        /// <summary>
        /// The HTML the editor shows: the document last opened.
        /// </summary>
        public string Source
        {
            get { return this.source; }
            set { this.UpdateValue(ref this.source, value); }
        }

        public ICommand OpenCommand { get; }

        public ICommand SaveCommand { get; }
    }
}
