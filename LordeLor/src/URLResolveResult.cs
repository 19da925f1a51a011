/*
 * Immutable pair of a resolved URL type and its Uri. MesiaImageSource.FromURLResolveResult reads
 * it to choose a loader.
 */
namespace LordeLor
{
    public struct URLResolveResult
    {
        public URLType URLType { get; }
        public Uri Uri { get; }
        public URLResolveResult(URLType urlType, Uri uri)
        {
            this.URLType = urlType;
            this.Uri = uri;
        }
    }
}
