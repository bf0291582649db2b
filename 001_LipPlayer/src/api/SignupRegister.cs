/*
 * Posts signup details to user/regist/confirm and returns the new account's user ID, nickname and
 * Identify parsed from the JSON reply.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.DeviceInfo;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class SignupRegister
    {
        public class Request
        {
            public string UserName { get; set; }
            public string Password { get; set; }
            public string PasswordNumber { get; set; }
            /// <summary>
            /// The property name Nicname is used directly as the request key.
            /// </summary>
            public string Nicname { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            /// <summary>
            /// Nullable, so it stays null when the reply carries no UserID.
            /// </summary>
            public long? UserID { get; set; }
            /// <summary>
            /// The reply key "Nicname" is mapped onto Nickname.
            /// </summary>
            [JsonProperty("Nicname")]
            public string Nickname { get; set; }
            public string Identify { get; set; }
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param) =>
            RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/regist/confirm"), JObject.FromObject(param));
    }
}
