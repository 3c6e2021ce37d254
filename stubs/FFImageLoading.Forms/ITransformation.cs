// Stand-in for the image-caching library (which is not served here): a transformation of a loaded
// image; the phone shows no pictures, so none is applied.
namespace FFImageLoading.Work
{
    public interface ITransformation
    {
    }
}
