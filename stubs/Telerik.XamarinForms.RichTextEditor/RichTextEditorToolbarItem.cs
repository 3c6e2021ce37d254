// Stand-in for the controls' library (which cannot be had): an item of a rich-text editor's
// toolbar, with its colours, its overflow place and the items it groups. A ready-made item is named
// by its type (BoldToolbarItem: "Bold"); a tap opens a group, whose items the phone's stand-in then
// shows under it as OpenItems, and closes it again.
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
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

        private bool isOpen;
        private StackLayout openItems;

        public RichTextEditorToolbarItem()
        {
            this.Text = this.GetType() == typeof(RichTextEditorToolbarItem) ? null : Name(this.GetType().Name, "ToolbarItem");
            this.Command = new Command(() => this.isOpen = !this.isOpen, () => this.Items.Count > 0);
        }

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

        public View OpenItems
        {
            get
            {
                if (this.isOpen && this.openItems == null)
                {
                    this.openItems = new StackLayout();
                    foreach (var item in this.Items)
                    {
                        this.openItems.Children.Add(item);
                    }
                }

                return this.isOpen ? this.openItems : null;
            }
        }

        /// <summary>
        /// A type's name in words, without the given ending: "AlignLeftToolbarItem" is "Align Left".
        /// </summary>
        internal static string Name(string typeName, string ending) =>
            Regex.Replace(typeName.Substring(0, typeName.Length - ending.Length), "(?<=[a-z])(?=[A-Z])", " ");
    }
}
