/*
 * Sends a password change to user/change/password. It carries the stored identify, or an empty
 * string when none is stored, plus the old and new passwords. The lowercase property names
 * oldpassword and newpassword are the JSON keys sent, so renaming them changes the keys.
 */
using Lip.Player.Contexts;
using Lip.Player.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class ChangePassword
    {
        public static Task<RestResponse<Response>> RequestAsync(string oldPassword, string newPassword)
        {
            return RequestAsync(new Request() { Identify = Repositories.Identify ?? "", oldpassword = oldPassword, newpassword = newPassword });
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/change/password"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string? Identify { get; set; }
            public string? oldpassword { get; set; }
            public string? newpassword { get; set; }
        }

        public class Response
        {
            public string? State { get; set; }
        }

    }
}
