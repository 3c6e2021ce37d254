using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.TreeViewControl.LoadOnDemandExample
{
    /// <summary>
    /// A folder of the drive. Its children are loaded when it is first expanded; ChildrenCount is
    /// what the drive's listing says it holds.
    /// </summary>
    public class FolderViewModel : ViewModelBase
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public int ChildrenCount { get; set; }

        public ObservableCollection<object> Children { get; } = new ObservableCollection<object>();
    }
}
