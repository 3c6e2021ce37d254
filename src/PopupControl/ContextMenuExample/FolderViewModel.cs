using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
    /// <summary>
    /// A folder of the drive; its children are loaded when it is first expanded.
    /// </summary>
    public class FolderViewModel : ItemViewModel
    {
        public string Path { get; set; }

        public ObservableCollection<object> Children { get; } = new ObservableCollection<object>();
    }
}
