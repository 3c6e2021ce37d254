// Stand-in for the controls' library (which cannot be had): the process-wide registry of what a
// flow (word-processing) document uses to number its fields on export. It holds what the app
// registers.
using Telerik.Windows.Documents.Flow.FormatProviders.Pdf;

namespace Telerik.Windows.Documents.Flow.Extensibility
{
    public static class FlowExtensibilityManager
    {
        public static NumberingFieldsProvider NumberingFieldsProvider { get; set; }
    }
}
