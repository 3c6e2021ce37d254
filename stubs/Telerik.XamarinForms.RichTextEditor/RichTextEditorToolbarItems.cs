// Stand-in for the controls' library (which cannot be had): the ready-made items of a rich-text
// editor's toolbar. They hold their looks; formatting is the editor's drawing, which the phone's
// stand-in has none of.
using Xamarin.Forms;

namespace Telerik.XamarinForms.RichTextEditor
{
    public class PickerToolbarItem : RichTextEditorToolbarItem
    {
        public static readonly BindableProperty ItemStyleProperty =
            BindableProperty.Create(nameof(ItemStyle), typeof(Style), typeof(PickerToolbarItem));

        public Style ItemStyle
        {
            get { return (Style)this.GetValue(ItemStyleProperty); }
            set { this.SetValue(ItemStyleProperty, value); }
        }
    }

    public class FontFamilyToolbarItem : PickerToolbarItem
    {
    }

    public class FontSizeToolbarItem : PickerToolbarItem
    {
    }

    public class TextColorToolbarItem : PickerToolbarItem
    {
    }

    public class HighlightTextColorToolbarItem : PickerToolbarItem
    {
    }

    public class TextFormattingToolbarItem : PickerToolbarItem
    {
    }

    /// <summary>
    /// BoldToolbarItem adds nothing here and formats nothing, as do the other items below; in
    /// Telerik's library each item is bound to the matching command of the editor it serves, and
    /// this one toggles bold there.
    /// </summary>
    public class BoldToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class ItalicToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class UnderlineToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class SubscriptToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class SuperscriptToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class StrikethroughToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class AlignLeftToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class AlignCenterToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class AlignRightToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class AlignJustifyToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class BulletingToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class NumberingToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class IndentToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class OutdentToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class ClearFormattingToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class UndoToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class RedoToolbarItem : RichTextEditorToolbarItem
    {
    }

    public class InsertHyperlinkToolbarItem : RichTextEditorToolbarItem
    {
        public static readonly BindableProperty PopupContentStyleProperty =
            BindableProperty.Create(nameof(PopupContentStyle), typeof(Style), typeof(InsertHyperlinkToolbarItem));

        public Style PopupContentStyle
        {
            get { return (Style)this.GetValue(PopupContentStyleProperty); }
            set { this.SetValue(PopupContentStyleProperty, value); }
        }
    }

    public class AddHyperlinkToolbarItem : InsertHyperlinkToolbarItem
    {
    }

    public class HyperlinkPopupContentView : ContentView
    {
        public static readonly BindableProperty OkButtonStyleProperty =
            BindableProperty.Create(nameof(OkButtonStyle), typeof(Style), typeof(HyperlinkPopupContentView));

        public Style OkButtonStyle
        {
            get { return (Style)this.GetValue(OkButtonStyleProperty); }
            set { this.SetValue(OkButtonStyleProperty, value); }
        }

        public static readonly BindableProperty CancelButtonStyleProperty =
            BindableProperty.Create(nameof(CancelButtonStyle), typeof(Style), typeof(HyperlinkPopupContentView));

        public Style CancelButtonStyle
        {
            get { return (Style)this.GetValue(CancelButtonStyleProperty); }
            set { this.SetValue(CancelButtonStyleProperty, value); }
        }
    }
}
