/*
 * Sends a nickname change for the stored identify, using an empty string when none is stored. The
 * new name goes out under the JSON key nicname, taken from the property name. Renaming that
 * property changes the request the server receives.
 */
using Lip.Player.Contexts;
using Lip.Player.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class ChangeNickname
    {
        public static Task<RestResponse<Response>> RequestAsync(string nickname)
        {
            return RequestAsync(new Request() { Identify = Repositories.Identify ?? "", nicname = nickname});
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/change/nicname"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string? Identify { get; set; }
            public string? nicname { get; set; }
        }

        public class Response
        {
            public string? State { get; set; }
        }

    }
}
