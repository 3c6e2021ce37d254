using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.RichTextEditorControl.CustomizationExample
{
    /// <summary>
    /// The styled editor's fixed content and its read-only toggle.
    /// </summary>
    public class CustomizationViewModel : ViewModelBase
    {
        private const string EditIcon = "\u270E";
        private const string LockIcon = "\U0001F512";

        private bool isReadonly;

        public CustomizationViewModel()
        {
            // Source is get-only, so this HTML is set once here and never raised as changed.
            this.Source = "<h1>Welcome</h1>" +
                "<p>This editor is <b>styled</b> in pink: its toolbar, its context menu and the popup of a " +
                "<a href=\"https://www.example.com\">hyperlink</a>.</p>" +
                "<p>Tap the round button to make the text read-only; the toolbar hides until you tap it again.</p>";
            this.MoreTextFormattingText = "A";
            this.MoreParagraphFormattingText = "\u00B6";
            // The toggle flips through the property, not the field, so the glyph's change is
            // raised too.
            this.ToggleReadonlyCommand = new Command(() => this.IsReadonly = !this.IsReadonly);
        }

        public string Source { get; }

        public bool IsReadonly
        {
            get { return this.isReadonly; }
            set
            {
                // UpdateValue returns true only on a real change. ToggleReadonlyText derives from
                // IsReadonly, so its change must be raised here or the glyph would stay stale.
                if (this.UpdateValue(ref this.isReadonly, value))
                {
                    this.OnPropertyChanged(nameof(this.ToggleReadonlyText));
                }
            }
        }

        /// <summary>
        /// The toggle's glyph: a lock while the text can be edited, a pencil while it is read-only.
        /// </summary>
        public string ToggleReadonlyText => this.IsReadonly ? EditIcon : LockIcon;

        public ICommand ToggleReadonlyCommand { get; }

        public string MoreTextFormattingText { get; }

        public string MoreParagraphFormattingText { get; }
    }
}
