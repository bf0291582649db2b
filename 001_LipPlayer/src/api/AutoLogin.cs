/*
 * Posts an auto-login request to the autologin endpoint and returns the typed response. The string
 * overload pairs the given identify value with the device ID from DeviceInfoService. The Request
 * overload sends whatever the caller fills in.
 */
using Lip.Player.Model;
using Lip.Player.Services;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class AutoLogin
    {
        public static Task<RestResponse<Response>> RequestAsync(string identify)
        {
            return RequestAsync(new Request() { Identify = identify, DeviceID = DeviceInfoService.DeviceID });
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "autologin"), JObject.FromObject(param), false);
        }

        /// <summary>
        /// The property names become the JSON keys as written, because JObject.FromObject is called
        /// without a naming resolver.
        /// </summary>
        public class Request
        {
            public string? Identify { get; set; }
            public string? DeviceID { get; set; }
        }

        public class Response
        {
            public string? State { get; set; }
            public long? CustomerID { get; set; }
            public string? Nicname { get; set; }
            public string? Identify { get; set; }
        }

    }
}
