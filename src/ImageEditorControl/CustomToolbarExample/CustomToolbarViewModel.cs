using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ImageEditorControl.CustomToolbarExample
{
    /// <summary>
    /// Edits the example's picture, or a photo taken or picked from the gallery instead.
    /// </summary>
    public class CustomToolbarViewModel : ImageEditorViewModel
    {
        public CustomToolbarViewModel()
            : base("image_editor_custom_toolbar.jpg")
        {
            this.TakePhotoCommand = new Command(async () => await this.Load(MediaPicker.CapturePhotoAsync()));
            this.PickPhotoCommand = new Command(async () => await this.Load(MediaPicker.PickPhotoAsync()));
        }

        public ICommand TakePhotoCommand { get; }

        public ICommand PickPhotoCommand { get; }

        // A cancelled pick leaves the picture as it is.
        private async Task Load(Task<FileResult> photo)
        {
            var result = await photo;
            if (result != null)
            {
                this.Image = ImageSource.FromFile(result.FullPath);
            }
        }
    }
}
