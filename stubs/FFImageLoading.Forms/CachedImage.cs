// Stand-in for the image-caching library (which cannot be had): an image view; like the phone's
// Image it holds its source and draws nothing.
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
