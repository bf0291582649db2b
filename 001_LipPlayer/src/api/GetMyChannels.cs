/*
 * Reads the user's channel list from user/mychannel/get as ordered channel IDs plus an Update
 * timestamp. The three overloads differ only in how Identify is filled.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class GetMyChannels
    {
        /// <summary>
        /// Sends an empty Identify even when Repositories holds one.
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsyncWithoutIdenify(DateTime? update = null)
        {
            return await RequestAsync(new Request
            {
                Identify = "",
                Update = update,
            });
        }

        /// <summary>
        /// Uses the stored Identify. When none is stored, the request matches the one built by the
        /// overload above.
        /// </summary>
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
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/mychannel/get"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? Update { get; set; }
        }

        public class Channel
        {
            /// <summary>
            /// The JSON key is lower-case "order". Channels is not sorted here, so callers must
            /// order by this value.
            /// </summary>
            [JsonProperty("order")] public long Order { get; set; }
            public long ChannelID { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? Update { get; set; }
            /// <summary>
            /// Each entry carries only an ID and an order, with no names or images.
            /// </summary>
            [JsonProperty("MyChannel")] public List<Channel> Channels{ get; set; }
        }
    }
}
