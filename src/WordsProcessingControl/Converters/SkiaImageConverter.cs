using Telerik.Windows.Documents.Extensibility;

namespace TORRIVEX.Examples.WordsProcessingControl.Converters
{
    /// <summary>
    /// Converts the images of a document to JPEG for its PDF export. The PDF export here draws
    /// images with PDFsharp, which reads JPEG and PNG itself, so there is nothing to convert.
    /// </summary>
    public class SkiaImageConverter : JpegImageConverterBase
    {
    }
}
