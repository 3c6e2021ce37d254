using Telerik.XamarinForms.ImageEditor;

namespace TORRIVEX.Examples.ImageEditorControl
{
    /// <summary>
    /// What Save is handed: the editor whose picture is saved.
    /// </summary>
    public class ImageContext
    {
        public RadImageEditor ImageEditor { get; set; }
    }
}
