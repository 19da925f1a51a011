/*
 * Classifies content addresses by prefix and resolves them to absolute URIs: references are looked
 * up in a variable set, while relative and absolute paths are combined with the contents URI given
 * at construction.
 */
using System;
using System.IO;

namespace LordeLor
{
    public class URLResolver
    {
        Uri ContentsURI { get; }

        public URLResolver(Uri contentsUri)
        {
            ContentsURI = contentsUri;
        }

        public static URLType DetectURLType(String pathOrURL)
        {
            // Prefixes are tested in this order, and anything unmatched, including an empty string
            // or another scheme, counts as a relative path.
            if (pathOrURL.StartsWith("ref:"))
            {
                return URLType.Ref;
            }
            else if (pathOrURL.StartsWith("http://"))
            {
                return URLType.HTTP;
            }
            else if (pathOrURL.StartsWith("https://"))
            {
                return URLType.HTTPS;
            }
            else if (pathOrURL.StartsWith("local://"))
            {
                return URLType.Local;
            }
            else if (pathOrURL.StartsWith("/"))
            {
                return URLType.PathAbsolute;
            }
            else
            {
                return URLType.PathRelative;
            }
        }

        public Uri Resolve(string url, VariableSet variableSet)
        {
            var type = DetectURLType(url);

            switch (type)
            {
                case URLType.Ref:
                    var resolved = ResolveRef(url, variableSet);
                    // The variable's value must itself be an absolute URI; unlike in the image
                    // service, it is not classified again.
                    return new Uri(resolved);
                case URLType.HTTP:
                case URLType.HTTPS:
                    return new Uri(url);
                case URLType.Local:
                    // Local contents are bundled files, not paths on the server, so the local
                    // address is kept as it is. No loader here takes its scheme.
                    return new Uri(url);
                case URLType.PathRelative:
                    return ResolvePathRelative(url);
                case URLType.PathAbsolute:
                    return ResolvePathAbsolute(url);
                default:
                    throw new NotImplementedException($"URLType({type}) not implemented.");
            }
        }

        /**
         * 参照解決されたか、元のまま
         */
        public string ResolveRef(String pathOrURL, VariableSet variableSet)
        {
            // Strips the four-character prefix, so "ref:logo" looks up "logo"; a missing variable
            // throws from VariableSet.Get.
            if (pathOrURL.StartsWith("ref:"))
            {
                var name = pathOrURL.Substring(4);
                var value = variableSet.Get(name);
                return value;
            }
            else
            {
                return pathOrURL;
            }
        }

        public Uri ResolvePathRelative(string path)
        {
            // A relative path replaces the last segment of the contents path.
            return new Uri(ContentsURI, path);
        }

        public Uri ResolvePathAbsolute(string path)
        {
            // A path starting with "/" keeps only the scheme and host of the contents URI.
            return new Uri(ContentsURI, path);
        }

        public string FileNameFromLocalURL(string localURLString)
        {
            var uri = new Uri(localURLString);
            var fileName = Path.GetFileName(uri.AbsolutePath);
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = uri.Host;
            }
            return fileName;
        }
    }
}
