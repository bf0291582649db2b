/*
 * Turns an HTTP reply into a typed result. The JSON body is read once, its top-level "State"
 * string is kept, and the whole object is deserialized into T. Afterward the State value is mapped
 * to a specific Rest* exception.
 */
using Lip.Player.Contexts;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class RestResponse<T>
    {
        public HttpStatusCode StatusCode { get; private set; }
        public string State { get; private set; }
        public JObject JsonObject { get; private set; }
        public T Content { get; set; }

        private RestResponse() { }

        public string RequestUrl { get; private set; }

        public static async Task<RestResponse<T>> Parse(HttpResponseMessage response, string url = null, bool ignoreError = false)
        {
            var ret = new RestResponse<T>()
            {
                StatusCode = response.StatusCode,
                RequestUrl = url
            };

            // An empty or whitespace body leaves JsonObject, State and Content unset. Because a
            // null State passes the check below, such a reply returns normally.
            if (response.Content != null)
            {
                try
                {
                    var content = await response.Content.ReadAsStringAsync();
                    if (!String.IsNullOrWhiteSpace(content))
                    {
                        // A body that is not a JSON object, such as an array, makes JObject.Parse
                        // fail. Any failure while reading or converting is rethrown as
                        // RestParseErrorException.
                        ret.JsonObject = JObject.Parse(content);
                        if (ret.JsonObject != null)
                        {
                            // The key looked up is "State"; if it is missing, State stays null.
                            ret.State = ret.JsonObject[nameof(ret.State)]?.ToString();
                            ret.Content = ((JToken)ret.JsonObject).ToObject<T>();
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new RestParseErrorException(e.Message);
                }
            }

            if (!ignoreError) ret.throwIfError();

            return ret;
        }

        private void throwIfError()
        {
            // Null, OK and COMPLETE are accepted. Each known failure state has its own exception,
            // and any other string, such as "Error", falls to RestInvalidRequestException.
            switch (State)
            {
                case null: case "OK": case "COMPLETE":
                    return;

                case "NoAuth":
                    // The logout flag is set before throwing, so it takes effect even if the
                    // caller catches the exception.
                    InitializationContext.ShouldLogout = true;
                    throw new RestUnauthorizedException("State: " + State + ", URL: " + RequestUrl);

                case "NG":
                    throw new RestNGException("State: " + State + ", URL: " + RequestUrl);

                case "NoData":
                    throw new RestNoDataException("State: " + State + ", URL: " + RequestUrl);

                case "NoEvent":
                    throw new RestNoEventException("State: " + State + ", URL: " + RequestUrl);

                case "NoContent":
                    throw new RestNoContentException("State: " + State + ", URL: " + RequestUrl);

                case "Invalid":
                    throw new RestInvalidException("State: " + State + ", URL: " + RequestUrl);

                default:
                    throw new RestInvalidRequestException("State: " + State + ", URL: " + RequestUrl);
            }
        }
    }
}
