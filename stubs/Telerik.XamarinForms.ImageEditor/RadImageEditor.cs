// Stand-in for the controls' library (which cannot be had): an image editor. It draws nothing, so
// it keeps the edits made to its picture (rotations, crops) as a list that can be undone and
// redone, and applies them to the decoded picture when it saves it (with SkiaSharp).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;

namespace Telerik.XamarinForms.ImageEditor
{
    public class RadImageEditor : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(RadImageEditor), propertyChanged: (b, o, n) => ((RadImageEditor)b).Reset());

        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(RadImageEditor), default(Thickness));

        private readonly List<(string Name, Func<SKBitmap, SKBitmap> Apply)> edits = new List<(string, Func<SKBitmap, SKBitmap>)>();
        private readonly Stack<(string, Func<SKBitmap, SKBitmap>)> undone = new Stack<(string, Func<SKBitmap, SKBitmap>)>();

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
        public IReadOnlyList<string> Edits => this.edits.Select(e => e.Name).ToList();

        public bool CanUndo => this.edits.Count > 0;

        public bool CanRedo => this.undone.Count > 0;

        public void Edit(string edit, Func<SKBitmap, SKBitmap> apply)
        {
            this.edits.Add((edit, apply));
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
        /// Writes the picture of a file or stream source to the stream with the edits applied, oldest
        /// first, in the format the stream's file name says (.jpg, .webp; else PNG).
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

            SKBitmap picture;
            using (input)
            {
                picture = SKBitmap.Decode(input) ?? throw new InvalidDataException("The picture could not be read.");
            }

            foreach (var edit in this.edits)
            {
                var edited = edit.Apply(picture);
                picture.Dispose();
                picture = edited;
            }

            var extension = Path.GetExtension((output as FileStream)?.Name ?? "").ToLowerInvariant();
            var format = extension == ".jpg" || extension == ".jpeg" ? SKEncodedImageFormat.Jpeg : extension == ".webp" ? SKEncodedImageFormat.Webp : SKEncodedImageFormat.Png;
            using (picture)
            {
                picture.Encode(output, format, 90);
            }
        }

        /// <summary>
        /// The picture turned a quarter to the left.
        /// </summary>
        public static SKBitmap RotateLeft(SKBitmap picture)
        {
            var rotated = new SKBitmap(picture.Height, picture.Width);
            using (var canvas = new SKCanvas(rotated))
            {
                canvas.Translate(0, picture.Width);
                canvas.RotateDegrees(-90);
                canvas.DrawBitmap(picture, 0, 0);
            }

            return rotated;
        }

        /// <summary>
        /// The middle of the picture at the width to height (NaN: the whole picture), and outside the
        /// ellipse left clear when it is cut to one.
        /// </summary>
        public static SKBitmap Crop(SKBitmap picture, double aspectRatio, bool ellipse)
        {
            int width = picture.Width, height = picture.Height;
            if (!double.IsNaN(aspectRatio))
            {
                width = Math.Max(1, (int)Math.Round(Math.Min(width, height * aspectRatio)));
                height = Math.Max(1, (int)Math.Round(Math.Min(height, width / aspectRatio)));
            }

            var cropped = new SKBitmap(width, height);
            using (var canvas = new SKCanvas(cropped))
            using (var paint = new SKPaint { IsAntialias = true })
            {
                canvas.Clear(SKColors.Transparent);
                if (ellipse)
                {
                    using (var path = new SKPath())
                    {
                        path.AddOval(new SKRect(0, 0, width, height));
                        canvas.ClipPath(path, antialias: true);
                    }
                }

                canvas.DrawBitmap(picture, (width - picture.Width) / 2f, (height - picture.Height) / 2f, paint);
            }

            return cropped;
        }

        private void Reset()
        {
            this.edits.Clear();
            this.undone.Clear();
            this.OnPropertyChanged(nameof(this.Edits));
        }
    }
}
