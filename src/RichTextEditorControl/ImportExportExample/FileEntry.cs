namespace TORRIVEX.Examples.RichTextEditorControl.ImportExportExample
{
    /// <summary>
    /// A document of the app's folder that the editor can open.
    /// </summary>
    public class FileEntry : ViewModelBase
    {
        private bool isSelected;

        public string FileName { get; set; }

        public string FilePath { get; set; }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.UpdateValue(ref this.isSelected, value); }
        }

        public override string ToString() => this.FileName;
    }
}
