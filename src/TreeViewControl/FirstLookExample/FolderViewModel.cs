using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.TreeViewControl.FirstLookExample
{
    /// <summary>
    /// A mail folder: its e-mails and its subfolders; the active one shows its delete button.
    /// </summary>
    public class FolderViewModel : ViewModelBase
    {
        private bool isActive;

        public string Name { get; set; }

        public string Icon { get; set; }

        public bool IsActive
        {
            get { return this.isActive; }
            set { this.UpdateValue(ref this.isActive, value); }
        }

        public ObservableCollection<FolderViewModel> Folders { get; } = new ObservableCollection<FolderViewModel>();

        public List<Email> Emails { get; } = new List<Email>();
    }
}
