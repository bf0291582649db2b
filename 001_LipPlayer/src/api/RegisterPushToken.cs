/*
 * Sends a push device token to user/token/register along with the stored Identify.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class RegisterPushToken
    {
        /// <summary>
        /// The token is passed through unchanged, and a null token is written as a JSON null.
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(string seviceToken)
        {
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                DeviceToken = seviceToken,
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/token/register"), JObject.FromObject(param), false);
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
