// Stand-in for the controls' library (which cannot be had): an item of a rich-text editor's
// toolbar, with its colours, its overflow place and the items it groups.
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Telerik.XamarinForms.RichTextEditor
{
    public class RichTextEditorToolbarItem : Telerik.XamarinForms.Primitives.ToolbarItem
    {
        public static readonly BindableProperty SelectedBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color), typeof(RichTextEditorToolbarItem), Color.Default);

        public static readonly BindableProperty SelectedColorProperty =
            BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(RichTextEditorToolbarItem), Color.Default);

        public static readonly BindableProperty CheckedBackgroundColorProperty =
            BindableProperty.Create(nameof(CheckedBackgroundColor), typeof(Color), typeof(RichTextEditorToolbarItem), Color.Default);

        public static readonly BindableProperty CheckedColorProperty =
            BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(RichTextEditorToolbarItem), Color.Default);

        public Color SelectedBackgroundColor
        {
            get { return (Color)this.GetValue(SelectedBackgroundColorProperty); }
            set { this.SetValue(SelectedBackgroundColorProperty, value); }
        }

        public Color SelectedColor
        {
            get { return (Color)this.GetValue(SelectedColorProperty); }
            set { this.SetValue(SelectedColorProperty, value); }
        }

        public Color CheckedBackgroundColor
        {
            get { return (Color)this.GetValue(CheckedBackgroundColorProperty); }
            set { this.SetValue(CheckedBackgroundColorProperty, value); }
        }

        public Color CheckedColor
        {
            get { return (Color)this.GetValue(CheckedColorProperty); }
            set { this.SetValue(CheckedColorProperty, value); }
        }

        public bool IsOverflowItem { get; set; }

        public string Description { get; set; }

        public ObservableCollection<RichTextEditorToolbarItem> Items { get; } = new ObservableCollection<RichTextEditorToolbarItem>();
    }
}
