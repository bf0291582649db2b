/*
 * None is 0, so an unset quality reads as None, not High.
 */
namespace Lip.Player.Model
{
    public enum DownloadQuality
    {
        None,
        High,
        Medium,
        Low
    }
}
