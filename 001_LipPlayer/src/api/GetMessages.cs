/*
 * Fetches the message box from the messagebox endpoint, using the stored Identify and an optional
 * UpdateDate. The Response returns its own UpdateDate together with the Message list.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class GetMessages
    {
        /// <summary>
        /// When called with no argument, UpdateDate stays null and is still passed through
        /// DatetimeConverter.
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(DateTime? updateDate = null)
        {
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                UpdateDate = updateDate,
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "messagebox"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? UpdateDate { get; set; }
        }

        public class Message
        {
            public long MessageID { get; set; }
            public string Title { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// Read state is a string, as in GetFeeds.Feed.
            /// </summary>
            public string Alreadyread { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? Date { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? UpdateDate { get; set; }
            /// <summary>
            /// The list arrives under the singular JSON key "Message".
            /// </summary>
            [JsonProperty("Message")] public List<Message> Messages { get; set; }
        }
    }
}
