/*
 * Requests a download or streaming address for one content item from contents/download. The
 * response carries the URI and an MD5SUM value.
 */
using System;
using System.Threading.Tasks;
using Lip.Player.Model;
using Newtonsoft.Json.Linq;

namespace Lip.Player.api
{
    public class GetContentUrl
    {
        /// <summary>
        /// Cast to long for the request, so HighDownload is sent as 10 and LowDownload as 11. These
        /// two values have no counterpart in GetContentToken.DownloadType.
        /// </summary>
        public enum DownloadType : long
        {
            Download = 0,
            Streaming = 1,
            Preview = 2,
            HighDownload = 10,
            LowDownload = 11,
        }

        public static Task<RestResponse<Response>> RequestAsync(string contentId, DownloadType downloadType)
        {
            return RequestAsync(new Request() { Identify = Repositories.Identify ?? "", ContentID = contentId, DownloadType = (long)downloadType });
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "contents/download"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            public string ContentID { get; set; }
            public long DownloadType { get; set; }
            /// <summary>
            /// Every request sends ContentType 1 unless the caller sets another value on a Request
            /// it builds.
            /// </summary>
            public long ContentType { get; set; } = 1;
        }

        public class Response
        {
            public string State { get; set; }
            public string ContentsID { get; set; }
            public string Uri { get; set; }
            public string MD5SUM { get; set; }

        }

    }
}
