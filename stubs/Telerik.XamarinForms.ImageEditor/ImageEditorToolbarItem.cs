// Stand-in for the controls' library (which cannot be had): an item of an image editor's
// toolbar; a tap runs its command on the editor of the toolbar it is in. It draws nothing.
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.ImageEditor
{
    /// <summary>
    /// Holds a toolbar item's text, colours and command but draws nothing, unlike Telerik's items,
    /// which are drawn in the toolbar. Editor is found by walking Parent links up to the nearest
    /// RadImageEditorToolbar, so an item that is not inside a toolbar gets null.
    /// </summary>
    public class ImageEditorToolbarItem : View
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(ImageEditorToolbarItem));

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ImageEditorToolbarItem), Color.Default);

        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(ImageEditorToolbarItem));

        public static readonly BindableProperty SelectedColorProperty =
            BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(ImageEditorToolbarItem), Color.Default);

        public static readonly BindableProperty SelectedBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color), typeof(ImageEditorToolbarItem), Color.Default);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ImageEditorToolbarItem));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ImageEditorToolbarItem));

        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)this.GetValue(TextColorProperty); }
            set { this.SetValue(TextColorProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)this.GetValue(FontFamilyProperty); }
            set { this.SetValue(FontFamilyProperty, value); }
        }

        public Color SelectedColor
        {
            get { return (Color)this.GetValue(SelectedColorProperty); }
            set { this.SetValue(SelectedColorProperty, value); }
        }

        public Color SelectedBackgroundColor
        {
            get { return (Color)this.GetValue(SelectedBackgroundColorProperty); }
            set { this.SetValue(SelectedBackgroundColorProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return this.GetValue(CommandParameterProperty); }
            set { this.SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// The editor of the toolbar this item is in.
        /// </summary>
        protected RadImageEditor Editor => this.FindAncestor<RadImageEditorToolbar>()?.ImageEditor;

        protected T FindAncestor<T>() where T : Element
        {
            for (var element = this.Parent; element != null; element = element.Parent)
            {
                if (element is T found)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
