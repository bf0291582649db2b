/*
 * Lists content states; None is 0, so an unset ContentStatus reads as None.
 */
namespace Lip.Player.Model
{
    public enum ContentStatus
    {
        None,
        Downloaded,
        IsNotDownloadPeriod,
        Downloading,
        CanDownload,
        Present,
        CanPurchase,
        CanRegisterQR,
        CanRegisterAR,
        ShouldCheckIn,
    }
}
