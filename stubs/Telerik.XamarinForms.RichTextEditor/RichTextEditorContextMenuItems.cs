// Stand-in for the controls' library (which cannot be had): the items of a rich-text editor's
// context menu, which the editor shows on a long press; the phone's stand-in has no long press.
using Xamarin.Forms;

namespace Telerik.XamarinForms.RichTextEditor
{
    public class RichTextEditorContextMenuItem : BindableObject
    {
    }

    public class OpenHyperlinkContextMenuItem : RichTextEditorContextMenuItem
    {
    }

    public class CutContextMenuItem : RichTextEditorContextMenuItem
    {
    }

    public class CopyContextMenuItem : RichTextEditorContextMenuItem
    {
    }

    public class BoldContextMenuItem : RichTextEditorContextMenuItem
    {
    }

    public class ItalicContextMenuItem : RichTextEditorContextMenuItem
    {
    }
}
