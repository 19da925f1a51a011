/*
 * Describes an image bundled with the app by its resource file name only.
 */
namespace LordeLor
{
    public class LocalMesiaImageSource : IMesiaImageSource
    {
        public string FileName { get; }

        public LocalMesiaImageSource(string fileName)
        {
            FileName = fileName;
        }
    }
}
