/*
 * Asks the server to drop the push token registered for the stored identify, sending an empty
 * string when none is stored. The convenience overload sets only Identify, so DeviceToken is sent
 * as null unless a caller builds the Request itself.
 */
using System;
using System.Threading.Tasks;
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Lip.Player.api
{
    public class DeregisterPushToken
    {
        public static Task<RestResponse<Response>> RequestAsync()
        {
            return RequestAsync(new Request() { Identify = Repositories.Identify ?? "" });
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/token/deregister"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string? Identify { get; set; }
            public string? DeviceToken { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }

    }
}
