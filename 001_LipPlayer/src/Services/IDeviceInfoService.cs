/*
 * Exposes read-only device values to shared code: screen clearances and density as numbers,
 * identifying strings, and capability flags. None of its members can be set.
 */
namespace Lip.Player.Services
{
    public interface IDeviceInfoService
    {
        float TopClearance { get; }

        float BottomClearance { get; }

        string UserAgent { get; }

        string DeviceID { get; }

        bool CanUseAiForms { get; }

        bool IsSkiaAvailable { get; }

        bool IsGyroAvailable { get; }

        double Density { get; }

        string FirebaseToken { get; }
    }
}
