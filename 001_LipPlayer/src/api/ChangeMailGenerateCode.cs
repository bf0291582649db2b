/*
 * Asks the server to generate a code for changing the account's mail address. The string overload
 * sends the stored identify, or an empty string when none is stored, with the new address as
 * mailaddress. The Request overload posts the caller's object unchanged.
 */
using Lip.Player.Contexts;
using Lip.Player.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class ChangeMailGenerateCode
    {
        public static Task<RestResponse<Response>> RequestAsync(string userName)
        {
            return RequestAsync(new Request() { Identify = Repositories.Identify ?? "", mailaddress = userName });
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/change/email/generate"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string? Identify { get; set; }
            public string? mailaddress { get; set; }
        }

        public class Response
        {
            public string? State { get; set; }
            public bool isPassword { get; set; }
        }

    }
}
