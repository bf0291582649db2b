/*
 * Closed is 0 and the default; four other values name specific outcomes.
 */
namespace Lip.Player.Views.Modals
{
    public enum MoviePlayerlResult
    {
        Closed,
        Expired,
        DrmError,
        RecordingDetected,
        ExternalDisplayDetected,
    }
}
