/*
 * Posts the app's version string to the version endpoint and reads back State and Url. It passes
 * true as the last PostRequestAsync argument, where the other requests here pass false.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class CheckVersion
    {
        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "version"), JObject.FromObject(param), true);
        }

        public class Request
        {
            public string? Version { get; set; }
        }

        public class Response
        {
            public string? State { get; set; }
            public string? Url { get; set; }
        }

    }
}
