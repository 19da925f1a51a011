/*
 * Describes an image by its remote address; LoadImage downloads the whole response body as bytes.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace LordeLor
{
    public class RemoteMesiaImageSource : IMesiaImageSource
    {
        public string Uri { get; }

        public RemoteMesiaImageSource(string uri)
        {
            Uri = uri;
        }

        public Task<byte[]> LoadImage()
        {
            var client = new HttpClient();
            // The returned task faults if the request fails or returns a non-success status.
            return client.GetByteArrayAsync(Uri);
        }
    }
}
