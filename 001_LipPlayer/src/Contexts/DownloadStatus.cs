/*
 * Lists download states; Prepare is 0, so it is the default value.
 */
namespace Lip.Player.Contexts
{
    public enum DownloadStatus
    {
        Prepare,
        InProgress,
        Downloaded,
        Validated,
        Error,
    }
}
