using Lip.Player.Model.Core;
using Lip.Player.Util;
using MessagePack;
using Newtonsoft.Json;
using System;

namespace Lip.Player.Model
{
    /// <summary>
    /// A circle around a location where the content group of an event can be checked in.
    /// </summary>
    [MessagePackObject]
    public class CheckinAreaData : IKeiedDataModel
    {
        const double EarthRadius = 6371000.0; // メートル

        [IgnoreMember, JsonIgnore]
        public string Key { get => $"{EventID}/{ContentGroupID}/{LocationID}"; }

        [Key(0)]
        public long EventID { get; set; }
        [Key(1)]
        public long ContentGroupID { get; set; }
        [Key(2)]
        public long LocationID { get; set; }
        [Key(3)]
        public string LocationName { get; set; }
        [Key(4)]
        public DateTime? StartDate { get; set; }
        [Key(5)]
        public DateTime? EndDate { get; set; }
        [Key(6)]
        public double Latitude { get; set; }
        [Key(7)]
        public double Longitude { get; set; }

        /// <summary>
        /// Radius in metres.
        /// </summary>
        [Key(8)]
        public double Range { get; set; }

        /// <summary>
        /// Great-circle distance in metres from the area's centre.
        /// </summary>
        public double GetDistance(Loc loc)
        {
            var lat1 = Latitude * Math.PI / 180;
            var lat2 = loc.Latitude * Math.PI / 180;
            var dLat = lat2 - lat1;
            var dLon = (loc.Longitude - Longitude) * Math.PI / 180;
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * EarthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        public bool IsInArea(Loc loc)
        {
            return GetDistance(loc) <= Range;
        }

        /// <summary>
        /// True between StartDate and EndDate; a missing date leaves that side open.
        /// </summary>
        public bool AvailableAtNow()
        {
            var now = DateTime.UtcNow;
            return (StartDate == null || StartDate.Value.ToUniversalTime() <= now)
                && (EndDate == null || now < EndDate.Value.ToUniversalTime());
        }
    }
}
