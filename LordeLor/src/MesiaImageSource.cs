/*
 * Chooses how an image is loaded from a resolved URL. Ref, HTTP, HTTPS and both path kinds give a
 * remote source holding the resolved Uri. Local gives a local source holding the Uri's original
 * string, and any other type throws NotImplementedException.
 */
using Android.Content;
using Android.Graphics.Drawables;

namespace LordeLor
{
    public abstract class MesiaImageSource
    {
        public abstract Task<Drawable> LoadImageDrawable(Context context);

        public static MesiaImageSource FromURLResolveResult(URLResolveResult urlResolveResult)
        {
            switch (urlResolveResult.URLType)
            {
                case URLType.Ref:
                case URLType.HTTP:
                case URLType.HTTPS:
                case URLType.PathRelative:
                case URLType.PathAbsolute:
                    return new RemoteMesiaImageSource(urlResolveResult.Uri);
                case URLType.Local:
                    return new LocalMesiaImageSource(urlResolveResult.Uri.OriginalString);
                default:
                    throw new NotImplementedException($"Unexpected URLType: {urlResolveResult.Uri}");
            }
        }
    }
}
