/*
 * Marks messages as read by posting their IDs to messagebox/read under the stored Identify.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class PostReadMessages
    {
        /// <summary>
        /// There is no single-ID overload here, so one ID has to be wrapped first, as new
        /// List&lt;Message&gt; { new Message(id) }.
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(List<Message> message)
        {
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                ReadMessages = message,
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "messagebox/read"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            /// <summary>
            /// Serialized under the JSON key "MessageReadDetail".
            /// </summary>
            [JsonProperty("MessageReadDetail")] public List<Message> ReadMessages { get; set; }
        }

        /// <summary>
        /// Separate from GetMessages.Message; this type holds only the ID to report as read.
        /// </summary>
        public class Message
        {
            [JsonProperty("MessageID")] public long MessageID { get; set; }
            public Message(long id) { MessageID = id; }
        }

        public class Response
        {
            public string State { get; set; }
        }
    }
}
