// Stand-in for the image-caching library (which is not served here): an image view; the phone
// shows no pictures, so it loads and caches nothing.
using System.Collections.Generic;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();
    }
}
