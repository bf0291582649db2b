/*
 * Posts the stored Identify to user/deregist and returns the resulting State; it takes no other
 * input.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class RemoveAccount
    {
        public static async Task<RestResponse<Response>> RequestAsync()
        {
            // A missing Identify is sent as an empty string rather than left out.
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/deregist"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }
    }
}
