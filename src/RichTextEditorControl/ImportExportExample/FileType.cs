namespace TORRIVEX.Examples.RichTextEditorControl.ImportExportExample
{
    /// <summary>
    /// A format the editor's content can be saved in.
    /// </summary>
    public class FileType
    {
        public string DisplayName { get; set; }

        public string Extension { get; set; }

        public override string ToString() => this.DisplayName;
    }
}
