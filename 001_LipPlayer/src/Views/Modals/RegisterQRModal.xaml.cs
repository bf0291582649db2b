/*
 * Closed is 0, so an unset result is neither Completed nor NetworkError.
 */
namespace Lip.Player.Views.Modals
{
    public enum RegisterQRModalResult
    {
        Closed,
        Completed,
        NetworkError,
    }
}
