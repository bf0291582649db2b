/*
 * Posts the stored Identify to user/logout and gets back only a State.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class Logout
    {
        public static async Task<RestResponse<Response>> RequestAsync()
        {
            // DeviceToken is left unset, and Newtonsoft's default settings write it as a JSON
            // null.
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/logout"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            public string DeviceToken { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }
    }
}
