// Stand-in for the controls' library (which cannot be had): the toolbar of a rich-text editor: it
// holds its items, the editor they act on and its overflow button's looks. It lays nothing out.
using Xamarin.Forms;

namespace Telerik.XamarinForms.RichTextEditor
{
    public class RadRichTextEditorToolbar : Layout<View>
    {
        public static readonly BindableProperty RichTextEditorProperty =
            BindableProperty.Create(nameof(RichTextEditor), typeof(RadRichTextEditor), typeof(RadRichTextEditorToolbar));

        public RadRichTextEditor RichTextEditor
        {
            get { return (RadRichTextEditor)this.GetValue(RichTextEditorProperty); }
            set { this.SetValue(RichTextEditorProperty, value); }
        }

        /// <summary>
        /// Only stored and never read here, so this stub generates no items, unlike the library's
        /// toolbar, which fills itself with the editor's standard items while this is true.
        /// </summary>
        public bool AutoGenerateItems { get; set; } = true;

        public static readonly BindableProperty OverflowButtonTextColorProperty =
            BindableProperty.Create(nameof(OverflowButtonTextColor), typeof(Color), typeof(RadRichTextEditorToolbar), Color.Default);

        public Color OverflowButtonTextColor
        {
            get { return (Color)this.GetValue(OverflowButtonTextColorProperty); }
            set { this.SetValue(OverflowButtonTextColorProperty, value); }
        }

        public static readonly BindableProperty OpenOverflowButtonTextColorProperty =
            BindableProperty.Create(nameof(OpenOverflowButtonTextColor), typeof(Color), typeof(RadRichTextEditorToolbar), Color.Default);

        public Color OpenOverflowButtonTextColor
        {
            get { return (Color)this.GetValue(OpenOverflowButtonTextColorProperty); }
            set { this.SetValue(OpenOverflowButtonTextColorProperty, value); }
        }

        public static readonly BindableProperty OpenOverflowButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(OpenOverflowButtonBackgroundColor), typeof(Color), typeof(RadRichTextEditorToolbar), Color.Default);

        public Color OpenOverflowButtonBackgroundColor
        {
            get { return (Color)this.GetValue(OpenOverflowButtonBackgroundColorProperty); }
            set { this.SetValue(OpenOverflowButtonBackgroundColorProperty, value); }
        }

        public static readonly BindableProperty OverflowButtonFontFamilyProperty =
            BindableProperty.Create(nameof(OverflowButtonFontFamily), typeof(string), typeof(RadRichTextEditorToolbar));

        public string OverflowButtonFontFamily
        {
            get { return (string)this.GetValue(OverflowButtonFontFamilyProperty); }
            set { this.SetValue(OverflowButtonFontFamilyProperty, value); }
        }

        public static readonly BindableProperty OverflowButtonTextProperty =
            BindableProperty.Create(nameof(OverflowButtonText), typeof(string), typeof(RadRichTextEditorToolbar));

        public string OverflowButtonText
        {
            get { return (string)this.GetValue(OverflowButtonTextProperty); }
            set { this.SetValue(OverflowButtonTextProperty, value); }
        }

        public static readonly BindableProperty BackButtonTextColorProperty =
            BindableProperty.Create(nameof(BackButtonTextColor), typeof(Color), typeof(RadRichTextEditorToolbar), Color.Default);

        public Color BackButtonTextColor
        {
            get { return (Color)this.GetValue(BackButtonTextColorProperty); }
            set { this.SetValue(BackButtonTextColorProperty, value); }
        }

        /// <summary>
        /// Empty, so the items get no bounds, whereas the library's toolbar arranges its items and
        /// puts those that don't fit behind its overflow button.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }
    }
}
