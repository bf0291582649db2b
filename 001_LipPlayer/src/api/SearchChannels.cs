/*
 * Posts a keyword search to user/channel/search via RestClient and returns the matching channels
 * from the JSON reply.
 */
using Lip.Player.Model;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class SearchChannels
    {
        public class Request
        {
            public string Identify { get; set; }
            /// <summary>
            /// Sent under the lowercase key "keyword", while Identify keeps its property name as
            /// the key.
            /// </summary>
            [JsonProperty("keyword")]
            public string Keyword { get; set; }
        }

        public class Channel
        {
            public long ChannelID { get; set; }
            public string ChannelName { get; set; }
            /// <summary>
            /// Read from the JSON key "URI".
            /// </summary>
            [JsonProperty("URI")]
            public string Url { get; set; }
            public string Image { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            public List<Channel> Channels { get; set; }
        }

        /// <summary>
        /// A null stored Identify is sent as an empty string, so the field is never null in the
        /// request.
        /// </summary>
        public static Task<RestResponse<Response>> RequestAsync(string keyword) =>
            RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                Keyword = keyword
            });

        public static Task<RestResponse<Response>> RequestAsync(Request param) =>
            RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/channel/search"), JObject.FromObject(param));
    }
}
