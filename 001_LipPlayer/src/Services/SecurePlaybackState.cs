/*
 * Secure is 0, so an unset playback state reads as Secure.
 */
namespace Lip.Player.Services
{
    public enum SecurePlaybackState
    {
        Secure,
        Recording,
        ExternalDisplay,
    }
}
