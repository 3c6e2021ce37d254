// Stand-in for the controls' library (which cannot be had): a rich-text editor. It holds its
// content as HTML (Text, which the phone's stand-in shows and sets), takes new content from Source,
// keeps its read-only state, and asks for an image through PickImage when the user inserts one
// (its InsertImageButton stands for the editor's own image command). It draws nothing; its context
// menu's items, which a long press would show, are given to the phone's stand-in as ShownItems.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Telerik.XamarinForms.RichTextEditor
{
    public class RadRichTextEditor : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(string), typeof(RadRichTextEditor), propertyChanged: (b, o, n) => ((RadRichTextEditor)b).Text = (string)n);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(RadRichTextEditor), "");

        public static readonly BindableProperty IsReadOnlyProperty =
            BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(RadRichTextEditor), false);

        public static readonly BindableProperty AutoGenerateContextMenuProperty =
            BindableProperty.Create(nameof(AutoGenerateContextMenu), typeof(bool), typeof(RadRichTextEditor), true);

        public RadRichTextEditor()
        {
            this.ContextMenuItems = new ObservableCollection<RichTextEditorContextMenuItem>();
            this.InsertImageButton = new Button { Text = "Insert Image" };
            this.InsertImageButton.Clicked += (sender, e) => this.InsertImage();
        }

        public event EventHandler<PickImageEventArgs> PickImage;

        /// <summary>
        /// The HTML that the editor loads.
        /// </summary>
        public string Source
        {
            get { return (string)this.GetValue(SourceProperty); }
            set { this.SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// The editor's content, as HTML.
        /// </summary>
        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)this.GetValue(IsReadOnlyProperty); }
            set { this.SetValue(IsReadOnlyProperty, value); }
        }

        public bool AutoGenerateContextMenu
        {
            get { return (bool)this.GetValue(AutoGenerateContextMenuProperty); }
            set { this.SetValue(AutoGenerateContextMenuProperty, value); }
        }

        public ObservableCollection<RichTextEditorContextMenuItem> ContextMenuItems { get; }

        public IEnumerable ShownItems => this.ContextMenuItems;

        public Button InsertImageButton { get; }

        public Task<string> GetHtmlAsync() => Task.FromResult(this.Text);

        /// <summary>
        /// Asks the handlers of PickImage for an image and appends the one they accept to the
        /// content; a read-only editor takes none.
        /// </summary>
        private void InsertImage()
        {
            if (this.IsReadOnly)
            {
                return;
            }

            var args = new PickImageEventArgs();
            args.Accepted += (sender, image) =>
            {
                using (var memory = new MemoryStream())
                {
                    image.Stream.CopyTo(memory);
                    var type = Path.GetExtension(image.FileName).TrimStart('.').ToLowerInvariant();
                    this.Text += $"<p><img src=\"data:image/{(type == "jpg" ? "jpeg" : type)};base64,{Convert.ToBase64String(memory.ToArray())}\" alt=\"{image.FileName}\" /></p>";
                }
            };
            this.PickImage?.Invoke(this, args);
        }
    }
}
