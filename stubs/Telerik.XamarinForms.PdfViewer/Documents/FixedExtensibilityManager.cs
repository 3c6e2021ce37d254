// Stand-in for the controls' library (which cannot be had): the process-wide registry of what a
// fixed (PDF) document export draws with. It holds what the app registers; the app's own export
// code reads it.
namespace Telerik.Windows.Documents.Extensibility
{
    public static class FixedExtensibilityManager
    {
        public static FontsProviderBase FontsProvider { get; set; }

        public static JpegImageConverterBase JpegImageConverter { get; set; }
    }
}
