/*
 * Registers the device with the API server, sending an identify value together with the device
 * type, model and ID read from DeviceInfoService.
 */
using Lip.Player.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class RegisterDevice
    {
        /// <summary>
        /// identify comes in as a parameter instead of being read from Repositories, and null
        /// becomes an empty string.
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(string identify)
        {
            // Screen and Resolution are fixed at 320 here rather than read from the device.
            return await RequestAsync(new Request
            {
                Identify = identify ?? "",
                DeviceType = DeviceInfoService.DeviceType,
                DeviceModel = DeviceInfoService.DeviceModel,
                DeviceID = DeviceInfoService.DeviceID,
                Screen = 320,
                Resolution = 320,
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "device/register"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            public string DeviceType { get; set; }
            public string DeviceModel { get; set; }
            public string DeviceID { get; set; }
            public int Screen { get; set; }
            public int Resolution { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
        }
    }
}
