// Stand-in for the controls' library (which cannot be had): the items of a rich-text editor's
// context menu, which the editor shows on a long press; the phone's stand-in has no long press, so
// the editor lists them under its text. Each is named by its type (CutContextMenuItem: "Cut").
using Xamarin.Forms;

namespace Telerik.XamarinForms.RichTextEditor
{
    public class RichTextEditorContextMenuItem : BindableObject
    {
        public string Text => RichTextEditorToolbarItem.Name(this.GetType().Name, "ContextMenuItem");

        public override string ToString() => this.Text;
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
