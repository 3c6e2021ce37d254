namespace TORRIVEX.Examples.ImageEditorControl.FirstLookExample
{
    /// <summary>
    /// Edits the example's picture with the editor's own toolbar.
    /// </summary>
    public class FirstLookViewModel : ImageEditorViewModel
    {
        public FirstLookViewModel()
            : base("image_editor_first_look.jpg")
        {
        }
    }
}
