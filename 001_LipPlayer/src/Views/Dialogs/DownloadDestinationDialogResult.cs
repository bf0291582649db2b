/*
 * Closed is 0, so an unset result reads as Closed, with no destination chosen.
 */
namespace Lip.Player.Views.Dialogs
{
    public enum DownloadDestinationDialogResult
    {
        Closed,
        Internal,
        External,
    }
}
