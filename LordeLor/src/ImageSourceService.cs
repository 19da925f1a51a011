/*
 * Turns a content URL into an image source for display: the URL's prefix picks the kind, and a
 * "ref:" URL is first replaced by the named variable's value and then resolved again. One method
 * yields Xamarin.Forms image sources; the other yields the program's own local or remote image
 * descriptors. Relative and absolute paths are resolved against the contents address held by the
 * URL resolver.
 */
using System;
using Xamarin.Forms;

namespace LordeLor
{
    class ImageSourceService : IImageSourceService
    {
        URLResolver URLResolver { get; }
        VariableSet VariableSet { get; }

        public ImageSourceService(URLResolver urlResolver, VariableSet variableSet)
        {
            URLResolver = urlResolver;
            VariableSet = variableSet;
        }

        public ImageSource ImageSourceFromURL(string url)
        {
            // A ref whose variable holds null or empty text also ends here, on the recursive call.
            if (string.IsNullOrEmpty(url))
            {
                throw new MesiaArgumentError(_4_ArgumentError._4_2_2_FormatURL);
            }

            var type = URLResolver.DetectURLType(url);

            switch (type)
            {
                case URLType.Ref:
                    // A missing variable makes VariableSet.Get throw; a value that itself starts
                    // with "ref:" resolves again on the next call.
                    url = URLResolver.ResolveRef(url, VariableSet);
                    return ImageSourceFromURL(url);
                case URLType.HTTP:
                case URLType.HTTPS:
                    return ImageSource.FromUri(new Uri(url));
                case URLType.Local:
                    var fileName = URLResolver.FileNameFromLocalURL(url);
                    return ImageSource.FromFile(ResourceLoader.GetLocalContentsImageFileName(fileName));
                case URLType.PathRelative:
                    return ImageSource.FromUri(URLResolver.ResolvePathRelative(url));
                case URLType.PathAbsolute:
                    return ImageSource.FromUri(URLResolver.ResolvePathAbsolute(url));
                default:
                    throw new NotImplementedException($"URLType({type}) not implemented.");
            }
        }

        public IMesiaImageSource AnchorImageSourceFromURL(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                throw new MesiaArgumentError(_4_ArgumentError._4_2_2_FormatURL);
            }

            var type = URLResolver.DetectURLType(url);

            switch (type)
            {
                case URLType.Ref:
                    url = URLResolver.ResolveRef(url, VariableSet);
                    return AnchorImageSourceFromURL(url);
                case URLType.HTTP:
                case URLType.HTTPS:
                    return new RemoteMesiaImageSource(url);
                case URLType.Local:
                    var fileName = URLResolver.FileNameFromLocalURL(url);
                    return new LocalMesiaImageSource(ResourceLoader.GetLocalContentsImageFileName(fileName));
                case URLType.PathRelative:
                    var uri = URLResolver.ResolvePathRelative(url);
                    // Paths become absolute addresses, so they are loaded like any remote image.
                    return new RemoteMesiaImageSource(uri.ToString());
                case URLType.PathAbsolute:
                    var uri2 = URLResolver.ResolvePathAbsolute(url);
                    return new RemoteMesiaImageSource(uri2.ToString());
                default:
                    throw new NotImplementedException($"URLType({type}) not implemented.");
            }
        }
    }
}
