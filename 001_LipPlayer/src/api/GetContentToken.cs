/*
 * Requests a rights token for one content item from rights/auth, and decodes that token on demand.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Lip.Player.Model;
using Newtonsoft.Json.Linq;

namespace Lip.Player.api
{
    public class GetContentToken
    {
        /// <summary>
        /// Sent as its numeric value in the DownloadType field, so Streaming goes out as 1.
        /// </summary>
        public enum DownloadType : long
        {
            Download = 0,
            Streaming = 1,
            Preview = 2,
        }

        public static Task<RestResponse<Response>> RequestAsync(string contentId, DownloadType downloadType)
        {
            return RequestAsync(new Request() { Identify = Repositories.Identify ?? "", ContentID = contentId, DownloadType = (long)downloadType });
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "rights/auth"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            public string ContentID { get; set; }
            public long DownloadType { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            public string Token { get; set; }
            /// <summary>
            /// Decodes Token from Base64 and reads the resulting bytes as ASCII. A null Token or
            /// text that is not valid Base64 throws, and any byte above 127 comes back as a
            /// question mark.
            /// </summary>
            public string ParseToken()
            {
                return System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(Token));
            }
        }

    }
}
