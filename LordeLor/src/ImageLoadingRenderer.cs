/*
 * Internal contract exposing two read-only members: a loaded flag and an image source.
 */
namespace LordeLor
{
    interface ImageLoadingRenderer
    {
        public abstract bool IsImageLoaded { get;}
        public abstract MesiaImageSource ImageSource { get;}
    }

}
