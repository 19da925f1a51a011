/*
 * Sends HTTP requests and wraps each typed result in a ResponseStream. A caller gives either a
 * method, URI and body, or a prepared request message.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using BRIVAREN.Response;

namespace BRIVAREN.Services
{
    public interface IRequestClient
    {
        Task<ResponseStream<TResult>> SendAsync<TResult>(HttpMethod method, Uri uri, HttpContent httpContent) where TResult : class;

        Task<ResponseStream<TResult>> SendAsync<TResult>(HttpRequestMessage requestMessage) where TResult : class;
    }
}
