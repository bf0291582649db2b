/*
 * Undefined is 0, so an unset destination is neither Internal nor External.
 */
namespace Lip.Player.Model
{
    public enum DownloadDestination
    {
        Undefined,
        Internal,
        External,
    }
}
