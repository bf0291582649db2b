/*
 * Fetches the user's saved events from user/mylive/get, along with an Update timestamp. Each
 * MyEvent gives an EventID with an optional order and an optional hide flag.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class GetMyEvents
    {
        public static async Task<RestResponse<Response>> RequestAsync(DateTime? update = null)
        {
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                Update = update,
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/mylive/get"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? Update { get; set; }
        }

        public class MyEvent
        {
            /// <summary>
            /// Order and Hide are nullable, so a missing key stays null rather than becoming 0 or
            /// false. Code that sorts or filters on them has to choose a value for null.
            /// </summary>
            [JsonProperty("order")] public long? Order { get; set; }
            public long EventID { get; set; }
            public bool? Hide { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? Update { get; set; }
            /// <summary>
            /// The list arrives under the JSON key "Mylive"; the name MyEvents exists only on the
            /// C# side.
            /// </summary>
            [JsonProperty("Mylive")] public List<MyEvent> MyEvents{ get; set; }
        }
    }
}
