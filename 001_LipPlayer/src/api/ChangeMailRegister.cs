/*
 * Posts a mail-change confirmation to user/change/email/confirm. Only the Request overload exists,
 * so the caller must fill Identify, Password and PasswordNumber itself; nothing is read from
 * Repositories.
 */
using System;
using System.Threading.Tasks;
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Lip.Player.api
{
    public static class ChangeMailRegister
    {
        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/change/email/confirm"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            public string Password { get; set; }
            public string PasswordNumber { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }

    }
}
