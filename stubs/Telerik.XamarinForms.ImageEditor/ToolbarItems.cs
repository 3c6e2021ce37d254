// Stand-in for the controls' library (which cannot be had): the image editor's own toolbar items.
// Each does its edit on the toolbar's editor when tapped.
using Xamarin.Forms;

namespace Telerik.XamarinForms.ImageEditor
{
    /// <summary>
    /// Each built-in item gets a fixed English label and a command that finds, through Parent
    /// links, the toolbar's editor or the enclosing crop item, and does nothing when none is found.
    /// Rotate Left only records an edit, which is applied when the picture is saved.
    /// </summary>
    public class CommandToolbarItem : ImageEditorToolbarItem
    {
    }

    public class UndoToolbarItem : ImageEditorToolbarItem
    {
        public UndoToolbarItem()
        {
            this.Text = "Undo";
            this.Command = new Command(() => this.Editor?.Undo());
        }
    }

    public class RedoToolbarItem : ImageEditorToolbarItem
    {
        public RedoToolbarItem()
        {
            this.Text = "Redo";
            this.Command = new Command(() => this.Editor?.Redo());
        }
    }

    public class RotateLeftToolbarItem : ImageEditorToolbarItem
    {
        public RotateLeftToolbarItem()
        {
            this.Text = "Rotate Left";
            this.Command = new Command(() => this.Editor?.Edit("Rotate left", RadImageEditor.RotateLeft));
        }
    }

    public class CancelToolbarItem : ImageEditorToolbarItem
    {
        public CancelToolbarItem()
        {
            this.Text = "Cancel";
            this.Command = new Command(() => this.FindAncestor<CropToolbarItem>()?.Close(false));
        }
    }

    public class ApplyToolbarItem : ImageEditorToolbarItem
    {
        public ApplyToolbarItem()
        {
            this.Text = "Apply";
            this.Command = new Command(() => this.FindAncestor<CropToolbarItem>()?.Close(true));
        }
    }

    /// <summary>
    /// An item whose look is its Template's content.
    /// </summary>
    public class TemplateToolbarItem : ImageEditorToolbarItem
    {
        public static readonly BindableProperty TemplateProperty =
            BindableProperty.Create(nameof(Template), typeof(DataTemplate), typeof(TemplateToolbarItem), propertyChanged: OnTemplateChanged);

        public DataTemplate Template
        {
            get { return (DataTemplate)this.GetValue(TemplateProperty); }
            set { this.SetValue(TemplateProperty, value); }
        }

        public View Content { get; private set; }

        private static void OnTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var item = (TemplateToolbarItem)bindable;
            var old = item.Content;
            item.Content = (newValue as DataTemplate)?.CreateContent() as View;
            Telerik.XamarinForms.Common.StandInContent.Adopt(item, old, item.Content);
        }
    }
}
