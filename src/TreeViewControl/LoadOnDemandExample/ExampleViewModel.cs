/*
 * Feeds a tree view from a simulated drive listing, loaded one folder at a time. The constructor
 * fills Source with the root entries. When the tree asks for a folder's contents, it sends
 * LoadOnDemandCommand. That command reads the folder's entries on a background task, adds them to
 * the folder's Children and ends the loading state.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Telerik.XamarinForms.DataControls.TreeView;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TreeViewControl.LoadOnDemandExample
{
    /// <summary>
    /// The drive's tree: its top folders and files first; a folder's contents are read from the
    /// drive's listing when the folder is expanded.
    /// </summary>
    public class ExampleViewModel : ViewModelBase
    {
        private const string FileIcon = "\U0001F4C4";

        // The drive's listing: each folder's path and its entries; a name ending in "/" is a folder.
        private static readonly Dictionary<string, string[]> Drive = new Dictionary<string, string[]>
        {
            [""] = new[] { "Documents/", "Pictures/", "Music/", "Notes.txt" },
            ["Documents/"] = new[] { "Work/", "Resume.docx", "Budget.xlsx" },
            ["Documents/Work/"] = new[] { "Report.pdf", "Slides.pptx" },
            ["Pictures/"] = new[] { "Holidays/", "Portrait.jpg" },
            ["Pictures/Holidays/"] = new[] { "Beach.jpg", "Mountains.jpg" },
            ["Music/"] = new string[0],
        };

        public ExampleViewModel()
        {
            this.Source = new ObservableCollection<object>(Entries(""));
            this.LoadOnDemandCommand = new Command<TreeViewItemContext>(this.LoadChildren);
        }

        public ObservableCollection<object> Source { get; }

        public ICommand LoadOnDemandCommand { get; }

        private async void LoadChildren(TreeViewItemContext context)
        {
            var folder = (FolderViewModel)context.Item;
            // After the await, execution returns to the captured context, so Children is filled on
            // the thread that sent the command.
            var children = await Task.Run(() => Entries(folder.Path));
            foreach (var child in children)
            {
                folder.Children.Add(child);
            }

            context.IsLoading = false;
        }

        private static List<object> Entries(string path)
        {
            // Folder paths are built by appending the entry: "" plus "Documents/" gives
            // "Documents/" with a count of 3. Every folder entry needs its own key in the listing,
            // or the lookup throws.
            return Drive[path].Select(name => name.EndsWith("/")
                ? (object)new FolderViewModel { Name = name.TrimEnd('/'), Path = path + name, ChildrenCount = Drive[path + name].Length }
                : new FileViewModel { Name = name, Icon = FileIcon }).ToList();
        }
    }
}
