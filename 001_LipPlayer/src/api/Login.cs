/*
 * Posts a user name and password to user/login and reads back a State, a nullable user ID, a
 * nickname and an Identify string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class Login
    {
        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/login"), JObject.FromObject(param), false);
        }

        public class Request
        {
            /// <summary>
            /// Sent under the JSON key "UserID" even though the property is named UserName.
            /// </summary>
            [JsonProperty("UserID")] public string UserName { get; set; }
            public string Password { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            /// <summary>
            /// A response without this key leaves it null.
            /// </summary>
            public long? UserID { get; set; }
            /// <summary>
            /// The attribute maps the key "Nigname" onto Nickname, so changing either spelling
            /// breaks the binding.
            /// </summary>
            [JsonProperty("Nigname")] public string Nickname { get; set; }
            public string Identify { get; set; }
        }
    }
}
