// Stand-in for the controls' library (which cannot be had): the base of a provider of the fonts
// that a PDF export draws text with.
namespace Telerik.Windows.Documents.Extensibility
{
    public abstract class FontsProviderBase
    {
    }
}
