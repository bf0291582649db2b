/*
 * Sends a log text to user/logs together with the stored Identify and reads back only a State
 * string.
 */
using Lip.Player.Model;

using Newtonsoft.Json.Linq;

using System;
using System.Text;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class SendLogs
    {
        public class Request
        {
            public string Identify { get; set; }
            public string LogInformation { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }

        public static Task<RestResponse<Response>> RequestAsync(string log) =>
            RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                LogInformation = Convert.ToBase64String(Encoding.UTF8.GetBytes(log))
            });

        public static Task<RestResponse<Response>> RequestAsync(Request param) =>
            RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/logs"), JObject.FromObject(param));
    }
}
