using Plugin.Geolocator.Abstractions;

namespace Lip.Player.Util
{
    /// <summary>
    /// A position in degrees; distances to areas are measured by CheckinAreaData.
    /// </summary>
    public struct Loc
    {
        public Loc(double lat, double lon)
        {
            Latitude = lat;
            Longitude = lon;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public static class LocExtensions
    {
        public static Loc ToLoc(this Position position)
        {
            return new Loc(position.Latitude, position.Longitude);
        }
    }
}
