/*
 * Carries a name and an icon string for one file entry.
 */
namespace TORRIVEX.Examples.TreeViewControl.LoadOnDemandExample
{
    public class FileViewModel : ViewModelBase
    {
        public string Name { get; set; }

        public string Icon { get; set; }
    }
}
