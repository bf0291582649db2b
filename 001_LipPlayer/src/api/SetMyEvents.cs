/*
 * Posts the user's ordered event list, with a hide flag per event, to user/mylive/set, tagged with
 * the stored Identify, and reads back only a State string.
 */
using Lip.Player.Model;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class SetMyEvents
    {
        public class Request
        {
            public string Identify { get; set; }
            /// <summary>
            /// Serialized under the key "MyLive" instead of the property name.
            /// </summary>
            [JsonProperty("MyLive")]
            public List<MyEvent> MyEvents { get; set; }
        }

        public class MyEvent
        {
            /// <summary>
            /// Sent as lowercase "order"; EventID and Hide keep their own names.
            /// </summary>
            [JsonProperty("order")]
            public long Order { get; set; }
            public long EventID { get; set; }
            public bool Hide { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }

        /// <summary>
        /// If myEvents is omitted, the list is null and is written as a JSON null under "MyLive".
        /// </summary>
        public static Task<RestResponse<Response>> RequestAsync(List<MyEvent> myEvents = null) =>
            RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                MyEvents = myEvents
            });

        public static Task<RestResponse<Response>> RequestAsync(Request param) =>
            RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/mylive/set"), JObject.FromObject(param));
    }
}
