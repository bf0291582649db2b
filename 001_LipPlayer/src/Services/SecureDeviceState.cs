/*
 * Secure is 0, so an unset device state reads as Secure.
 */
namespace Lip.Player.Services
{
    public enum SecureDeviceState
    {
        Secure,
        AllowMockLocation,
        AllowDebug,
    }
}
