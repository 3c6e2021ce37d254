// Stand-in for the controls' library (which cannot be had): the base of a converter of images to
// JPEG for a PDF export.
namespace Telerik.Windows.Documents.Extensibility
{
    public abstract class JpegImageConverterBase
    {
    }
}
