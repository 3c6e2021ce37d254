// Stand-in for the controls' library (which cannot be had): the numbering of fields (page numbers
// and the like) that a PDF export of a flow document fills in.
namespace Telerik.Windows.Documents.Flow.FormatProviders.Pdf
{
    public class NumberingFieldsProvider
    {
    }
}
