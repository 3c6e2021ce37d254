namespace TORRIVEX.Examples.ZipLibraryControl.CreateArchiveExample
{
    /// <summary>
    /// A file of the device that can go into the archive.
    /// </summary>
    public class FileItem : ViewModelBase
    {
        private bool isSelected;

        public string FilePath { get; set; }

        public string FileName { get; set; }

        public string FileExtension { get; set; }

        public long FileSize { get; set; }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.UpdateValue(ref this.isSelected, value); }
        }

        public override string ToString() => this.FileName;
    }
}
