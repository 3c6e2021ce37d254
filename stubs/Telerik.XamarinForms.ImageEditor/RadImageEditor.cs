// Stand-in for the controls' library (which cannot be had): an image editor. It draws nothing, so
// it keeps the edits made to its picture (rotations, crops) as a list that can be undone and
// redone, and saves the picture as it was loaded.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Telerik.XamarinForms.ImageEditor
{
    public class RadImageEditor : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(RadImageEditor), propertyChanged: (b, o, n) => ((RadImageEditor)b).Reset());

        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(RadImageEditor), default(Thickness));

        private readonly List<string> edits = new List<string>();
        private readonly Stack<string> undone = new Stack<string>();

        public ImageSource Source
        {
            get { return (ImageSource)this.GetValue(SourceProperty); }
            set { this.SetValue(SourceProperty, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)this.GetValue(PaddingProperty); }
            set { this.SetValue(PaddingProperty, value); }
        }

        /// <summary>
        /// The edits made to the picture, oldest first.
        /// </summary>
        public IReadOnlyList<string> Edits => this.edits;

        public bool CanUndo => this.edits.Count > 0;

        public bool CanRedo => this.undone.Count > 0;

        public void Edit(string edit)
        {
            this.edits.Add(edit);
            this.undone.Clear();
            this.OnPropertyChanged(nameof(this.Edits));
        }

        public void Undo()
        {
            if (this.CanUndo)
            {
                this.undone.Push(this.edits[this.edits.Count - 1]);
                this.edits.RemoveAt(this.edits.Count - 1);
                this.OnPropertyChanged(nameof(this.Edits));
            }
        }

        public void Redo()
        {
            if (this.CanRedo)
            {
                this.edits.Add(this.undone.Pop());
                this.OnPropertyChanged(nameof(this.Edits));
            }
        }

        /// <summary>
        /// Writes the picture to the stream: the bytes of a file or stream source.
        /// </summary>
        public async Task SaveAsync(Stream output)
        {
            Stream input;
            switch (this.Source)
            {
                case FileImageSource file:
                    input = File.OpenRead(file.File);
                    break;
                case StreamImageSource stream:
                    input = await stream.Stream(default);
                    break;
                default:
                    throw new InvalidDataException("The editor holds no picture to save.");
            }

            using (input)
            {
                await input.CopyToAsync(output);
            }
        }

        private void Reset()
        {
            this.edits.Clear();
            this.undone.Clear();
            this.OnPropertyChanged(nameof(this.Edits));
        }
    }
}
