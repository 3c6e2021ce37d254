namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
    /// <summary>
    /// A file of the drive.
    /// </summary>
    public class FileViewModel : ItemViewModel
    {
    }
}
