/*
 * Fetches the user's check-in history from user/checkin/get. It passes an optional Update date,
 * which DatetimeConverter writes in local time.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Lip.Player.api
{
    public class GetCheckinHistories
    {
        public static Task<RestResponse<Response>> RequestAsync(DateTime? update = null)
        {
            return RequestAsync(new Request() { Identify = Repositories.Identify ?? "", Update = update });
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/checkin/get"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? Update { get; set; }
        }

        /// <summary>
        /// One history entry. Its check-in time is read from the JSON key ChecninDate, spelled that
        /// way in the payload, and converted from local time to UTC.
        /// </summary>
        public class CheckinHistory
        {
            public long EventID { get; set; }
            public long ContentGroupID { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            [JsonProperty("ChecninDate")]
            public DateTime? CheckinDate { get; set; }
            public string LocationName { get; set; }
        }

        /// <summary>
        /// The entries arrive under the JSON key Checkin. A missing or unparseable Update, like a
        /// bad check-in date, deserializes to null rather than failing.
        /// </summary>
        public class Response
        {
            public string State { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? Update { get; set; }
            [JsonProperty("Checkin")]
            public List<CheckinHistory> CheckinHistories { get; set; }
        }

    }
}
