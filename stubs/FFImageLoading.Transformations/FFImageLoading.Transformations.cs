// Stand-in for the Xamarin.FFImageLoading.Transformations package (not served by NuGet here): the
// circle crop that a CachedImage lists in its Transformations. The stand-in phone draws no pixels,
// so it only holds its settings.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
    }
}
