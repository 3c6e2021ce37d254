// Stand-in for the controls' library (which cannot be had): the editor's request for an image; the
// handler accepts one (its data and file name) or cancels.
using System;
using System.IO;

namespace Telerik.XamarinForms.RichTextEditor
{
    public class PickImageEventArgs : EventArgs
    {
        internal event EventHandler<(Stream Stream, string FileName)> Accepted;

        public bool IsCancelled { get; private set; }

        public void Accept(Stream stream, string fileName)
        {
            this.Accepted?.Invoke(this, (stream, fileName));
        }

        public void Cancel()
        {
            this.IsCancelled = true;
        }
    }
}
