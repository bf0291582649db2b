/*
 * Wraps one shared HttpClient behind static calls that send JSON POSTs and GETs (returning bytes,
 * a stream, or a raw response), turning HTTP status codes and transport failures into Rest*
 * exception types. Every static entry point forwards to a single private instance, so all requests
 * share the same handler, timeout, size limit and default headers. Each private method first
 * checks device connectivity and throws RestNoNetworkException when offline. Timeouts surface as
 * RestTrafficException and HttpRequestException as RestNetworkException. POST replies are handed
 * on to RestResponse<T>.Parse for body and state checks.
 */
using Lip.Player.Services;

using Newtonsoft.Json.Linq;

using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

using Plugin.Connectivity;

namespace Lip.Player.api
{
    public class RestClient
    {
        HttpClient client;

        /// <summary>
        /// Built once, when the class is first used, so DeviceInfoService.UserAgent is read only at
        /// that moment and later changes are not picked up.
        /// </summary>
        private static RestClient instance = new RestClient();

        /// <summary>
        /// Unless ignoreError is true, a reply whose JSON State is anything other than null, OK or
        /// COMPLETE throws from RestResponse&lt;T&gt;.Parse even after a 2xx status.
        /// </summary>
        public static Task<RestResponse<T>> PostRequestAsync<T>(Uri uri, JObject param, bool ignoreError = false) =>
            instance.postAsync<T>(uri, param, ignoreError);

        public static Task<byte[]> GetDataAsync(Uri uri) =>
            instance.getDataAsync(uri);

        public static Task<Stream> GetStreanAsync(Uri uri) =>
            instance.getStreanAsync(uri);

        public static Task<HttpResponseMessage> GetHttpResponseMessageAsync(Uri uri) =>
            instance.getHttpResponseAsync(uri);

        Stopwatch sw = new Stopwatch();

        private RestClient()
        {
            // The handler decompresses gzip and deflate bodies before callers read them.
            var handler = new HttpClientHandler()
            {
                AutomaticDecompression = System.Net.DecompressionMethods.GZip
                                       | System.Net.DecompressionMethods.Deflate
            };
            client = new HttpClient(handler);
            // A request exceeding 20 seconds is cancelled, which the methods below report as
            // RestTrafficException.
            client.Timeout = TimeSpan.FromSeconds(20);
            // Buffered reads of a body over 4 MB (4,194,304 bytes) fail with HttpRequestException,
            // which becomes RestNetworkException.
            client.MaxResponseContentBufferSize = 1024 * 1024 * 4;
            client.DefaultRequestHeaders.Add("User-Agent", DeviceInfoService.UserAgent);
            client.DefaultRequestHeaders.Add("Accept-Encoding", "gzip,deflate");

            sw.Start();
        }

        /// <summary>
        /// Any 2xx status passes. 502, 503 and 504 throw RestTrafficException, and other 500–599
        /// codes throw RestServerException. Everything else, including 3xx and 4xx, throws
        /// RestNetworkException; for example, 404 gives RestNetworkException.
        /// </summary>
        private void throwIfError(HttpResponseMessage response, Uri uri)
        {
            if (response.StatusCode >= System.Net.HttpStatusCode.OK &&
                response.StatusCode < System.Net.HttpStatusCode.MultipleChoices)
            {
                return;
            }
            else if (response.StatusCode >= System.Net.HttpStatusCode.InternalServerError &&
                     (int)response.StatusCode < 600)
            {

                if (response.StatusCode == System.Net.HttpStatusCode.BadGateway ||
                    response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable ||
                    response.StatusCode == System.Net.HttpStatusCode.GatewayTimeout)
                    throw new RestTrafficException($"HttpStatusCode: {response.StatusCode}, Uri: {uri.AbsoluteUri}");
                else
                    throw new RestServerException($"HttpStatusCode: {response.StatusCode}, Uri: {uri.AbsoluteUri}");
            }
            else
            {
                throw new RestNetworkException($"HttpStatusCode: {response.StatusCode}, Uri: {uri.AbsoluteUri}");
            }
        }

        private async Task<Stream> getStreanAsync(Uri uri)
        {
            if (!CrossConnectivity.Current.IsConnected)
                throw new RestNoNetworkException("No Netowrk");

            try
            {
                // GetStreamAsync raises HttpRequestException on a non-success status, so
                // throwIfError is not called here and such replies end up as RestNetworkException.
                var ret = await client.GetStreamAsync(uri);

                return ret;
            }
            catch (TaskCanceledException e)
            {
                throw new RestTrafficException(e.Message);
            }
            catch (HttpRequestException e)
            {
                throw new RestNetworkException(e.Message);
            }
        }

        private async Task<byte[]> getDataAsync(Uri uri)
        {
            if (!CrossConnectivity.Current.IsConnected)
                throw new RestNoNetworkException("No Netowrk");

            var startTime = sw.Elapsed;

            try
            {
                // GetAsync buffers the whole body, so the 4 MB limit applies here.
                var response = await client.GetAsync(uri);

                var endTime = sw.Elapsed;
                throwIfError(response, uri);

                return await response.Content.ReadAsByteArrayAsync();
            }
            catch (TaskCanceledException e)
            {
                throw new RestTrafficException(e.Message);
            }
            catch (HttpRequestException e)
            {
                throw new RestNetworkException(e.Message);
            }
        }

        private async Task<HttpResponseMessage> getHttpResponseAsync(Uri uri)
        {
            if (!CrossConnectivity.Current.IsConnected)
                throw new RestNoNetworkException("No Netowrk");

            var startTime = sw.Elapsed;

            try
            {
                var request = new HttpRequestMessage(HttpMethod.Get, uri);
                // ResponseHeadersRead returns once headers arrive, so the body is not buffered and
                // the size limit does not apply. The caller receives the open response and is
                // responsible for reading and disposing it.
                var response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);

                var endTime = sw.Elapsed;
                throwIfError(response, uri);

                return response;
            }
            catch (TaskCanceledException e)
            {
                throw new RestTrafficException(e.Message);
            }
            catch (HttpRequestException e)
            {
                throw new RestNetworkException(e.Message);
            }
        }

        private async Task<RestResponse<T>> postAsync<T>(Uri uri, JObject param, bool ignoreError = false)
        {
            var startTime = sw.Elapsed;

            try
            {
                if (!CrossConnectivity.Current.IsConnected)
                    throw new RestNoNetworkException("No Netowrk");

                // The JObject is serialized to text and sent as UTF-8 bytes with an
                // application/json content type.
                var httpContent = new ByteArrayContent(Encoding.UTF8.GetBytes(param.ToString()));
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                var response = await client.PostAsync(uri, httpContent);

                throwIfError(response, uri);

                return await RestResponse<T>.Parse(response, uri.AbsolutePath, ignoreError);
            }
            catch (TaskCanceledException e)
            {
                throw new RestTrafficException(e.Message);
            }
            catch (HttpRequestException e)
            {
                throw new RestNetworkException(e.Message);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                var endTime = sw.Elapsed;
            }
        }
    }
}
