/*
 * The root of the mail tree: an account's icon, name and address above its top-level folders.
 */
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.TreeViewControl.FirstLookExample
{
    public class Account
    {
        public string Icon { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        public ObservableCollection<FolderViewModel> Folders { get; } = new ObservableCollection<FolderViewModel>();
    }
}
