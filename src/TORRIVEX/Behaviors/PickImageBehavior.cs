/*
 * Answers each PickImage request of the attached rich-text editor with a photo the user picks
 * through Xamarin.Essentials' MediaPicker; the handler is added on attach and removed on detach.
 */
using Telerik.XamarinForms.RichTextEditor;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TORRIVEX.Behaviors
{
    /// <summary>
    /// Answers the rich-text editor's request for an image with a photo that the user picks.
    /// </summary>
    public class PickImageBehavior : Behavior<RadRichTextEditor>
    {
        protected override void OnAttachedTo(RadRichTextEditor bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.PickImage += this.OnPickImage;
        }

        protected override void OnDetachingFrom(RadRichTextEditor bindable)
        {
            bindable.PickImage -= this.OnPickImage;
            base.OnDetachingFrom(bindable);
        }

        private async void OnPickImage(object sender, PickImageEventArgs e)
        {
            var photo = await MediaPicker.PickPhotoAsync();
            if (photo == null)
            {
                // The picker yields null when the user backs out, and Cancel tells the editor no
                // image comes.
                e.Cancel();
                return;
            }

            using (var stream = await photo.OpenReadAsync())
            {
                // Accept gets the stream inside the using block, so it is disposed as soon as
                // Accept returns.
                e.Accept(stream, photo.FileName);
            }
        }
    }
}
