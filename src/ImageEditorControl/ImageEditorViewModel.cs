using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX.Examples.ImageEditorControl
{
    /// <summary>
    /// The picture an image editor example edits, shipped with the app as embedded data. Save writes
    /// the editor's picture as a PNG (which keeps what an ellipse crop leaves clear) to a new .png file
    /// in the app's data folder and says where; Back leaves without saving.
    /// </summary>
    public class ImageEditorViewModel : ViewModelBase
    {
        private ImageSource image;

        public ImageEditorViewModel(string imageResource)
        {
            var assembly = typeof(ImageEditorViewModel).Assembly;
            this.image = ImageSource.FromStream(() => assembly.GetManifestResourceStream(assembly.GetManifestResourceNames().First(n => n.EndsWith(imageResource))));
            this.BackCommand = new Command(async () => await Navigation.NavigateBackAsync());
            this.SaveCommand = new Command<ImageContext>(async context =>
            {
                var path = Path.Combine(FileSystem.AppDataDirectory, $"Image_{DateTime.Now:yyyyMMdd_HHmmss_fff}.png");
                try
                {
                    using (var file = File.Create(path))
                    {
                        await context.ImageEditor.SaveAsync(file);
                    }
                }
                catch (Exception e) when (e is IOException || e is InvalidDataException)
                {
                    File.Delete(path);
                    await Application.Current.MainPage.DisplayAlert("Save", "The image could not be saved: " + e.Message, "OK");
                    return;
                }

                await Application.Current.MainPage.DisplayAlert("Save", "The image is saved to " + path, "OK");
            });
        }

        public ImageSource Image
        {
            get { return this.image; }
            protected set { this.UpdateValue(ref this.image, value); }
        }

        public ICommand BackCommand { get; }

        public ICommand SaveCommand { get; }
    }
}
