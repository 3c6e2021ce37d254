// Stand-in for the image-caching library's transformations (which are not served here): crops an
// image to a circle; the phone shows no pictures, so it does nothing.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
    }
}
