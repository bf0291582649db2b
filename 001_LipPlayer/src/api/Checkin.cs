/*
 * Records a check-in for an event and location under the stored identify, falling back to an empty
 * string when none is stored.
 */
using System;
using System.Threading.Tasks;
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Lip.Player.api
{
    public class Checkin
    {
        public static Task<RestResponse<Response>> RequestAsync(long eventID, long locationID, DateTime? checkinDate)
        {
            return RequestAsync(new Request() { Identify = Repositories.Identify ?? "", EventID = eventID, LocationID = locationID, CheckInDate = checkinDate });
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/checkin"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            public long EventID { get; set; }
            public long LocationID { get; set; }
            /// <summary>
            /// A null CheckInDate is left out of the JSON entirely. A set value goes through
            /// DatetimeConverter, which converts it to local time and writes it as yyyy/MM/dd
            /// HH:mm:ss.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? CheckInDate { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }

    }
}
