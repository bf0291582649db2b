/*
 * Converts DateTime values to and from the local-time text format that the API requests and
 * responses use.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Lip.Player.api
{
    public class DatetimeConverter : JsonConverter
    {
        /// <summary>
        /// A set date is converted to local time before it is formatted. Any other value, including
        /// null, is written as its ToString text or as an empty string.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is DateTime)
            {
                writer.WriteValue(((DateTime)value).ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                return;
            }
            if (value is DateTime?)
            {
                if (((DateTime?)value).HasValue)
                {
                    writer.WriteValue(((DateTime?)value).Value.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                    return;
                }
            }
            writer.WriteValue(value?.ToString() ?? "");
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A null or unparseable value returns null. Parsed text is taken as device-local time
            // and returned as UTC, the reverse of WriteJson. For example, 09:00:00 read on a UTC+9
            // device comes back as 00:00:00 UTC.
            string value = (string)reader.Value;

            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
            {
                return ((DateTime?)DateTime.SpecifyKind(result, DateTimeKind.Local))?.ToUniversalTime();
            }
            else
            {
                return null;
            }

        }

        public override bool CanConvert(Type objectType)
        {
            return true;
        }
    }
}
