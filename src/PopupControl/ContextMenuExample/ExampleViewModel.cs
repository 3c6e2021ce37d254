using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Telerik.XamarinForms.DataControls.TreeView;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
    /// <summary>
    /// The drive's tree: its top folders and files first; a folder's contents are read from the
    /// drive's listing when the folder is expanded.
    /// </summary>
    public class ExampleViewModel : ViewModelBase
    {
        private const string FolderIcon = "\U0001F4C1";
        private const string FileIcon = "\U0001F4C4";

        // The drive's listing: each folder's path and its entries; a name ending in "/" is a folder.
        private static readonly Dictionary<string, string[]> Drive = new Dictionary<string, string[]>
        {
            [""] = new[] { "Documents/", "Shared/", "Notes.txt" },
            ["Documents/"] = new[] { "Invoices/", "Contract.docx", "Budget.xlsx" },
            ["Documents/Invoices/"] = new[] { "March.pdf", "April.pdf" },
            ["Shared/"] = new[] { "Team photo.jpg", "Plan.pptx" },
        };

        public ExampleViewModel()
        {
            this.Source = new ObservableCollection<object>(Entries(""));
            this.LoadOnDemandCommand = new Command<TreeViewItemContext>(this.LoadChildren);
        }

        public ObservableCollection<object> Source { get; }

        public ICommand LoadOnDemandCommand { get; }

        private void LoadChildren(TreeViewItemContext context)
        {
            var folder = (FolderViewModel)context.Item;
            foreach (var child in Entries(folder.Path))
            {
                folder.Children.Add(child);
            }

            context.IsLoading = false;
        }

        private static List<object> Entries(string path)
        {
            return Drive[path].Select(name => name.EndsWith("/")
                ? (object)new FolderViewModel { Name = name.TrimEnd('/'), Path = path + name, Icon = FolderIcon }
                : new FileViewModel { Name = name, Icon = FileIcon }).ToList();
        }
    }
}
