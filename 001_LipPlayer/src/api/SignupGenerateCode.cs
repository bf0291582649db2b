/*
 * Posts a user name to user/regist/generate to begin signup and returns only the server's State.
 * Any state other than null, OK or COMPLETE throws from RestResponse.
 */
using Newtonsoft.Json.Linq;

using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class SignupGenerateCode
    {
        public class Request
        {
            public string UserName { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }

        /// <summary>
        /// Convenience overload that wraps the name in a Request object.
        /// </summary>
        public static Task<RestResponse<SignupGenerateCode.Response>> RequestAsync(string userName) =>
            RequestAsync(new SignupGenerateCode.Request()
            {
                UserName = userName,
            });

        public static Task<RestResponse<Response>> RequestAsync(Request param) =>
            RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/regist/generate"), JObject.FromObject(param));
    }
}
