/*
 * Posts the user's ordered channel list to user/mychannel/set, tagged with the stored Identify,
 * and reads back only a State string.
 */
using Lip.Player.Model;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class SetMyChannels
    {
        public class Request
        {
            public string Identify { get; set; }
            /// <summary>
            /// Serialized under the key "MyChannel" instead of the property name.
            /// </summary>
            [JsonProperty("MyChannel")]
            public List<Channel> Channels { get; set; }
        }

        public class Channel
        {
            /// <summary>
            /// Sent as lowercase "order"; ChannelID keeps its own name.
            /// </summary>
            [JsonProperty("order")]
            public long Order { get; set; }
            public long ChannelID { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }

        /// <summary>
        /// If channels is omitted, the list is null and is written as a JSON null under
        /// "MyChannel".
        /// </summary>
        public static Task<RestResponse<Response>> RequestAsync(List<Channel> channels = null) =>
            RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                Channels = channels
            });

        public static Task<RestResponse<Response>> RequestAsync(Request param) =>
            RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/mychannel/set"), JObject.FromObject(param));
    }
}
