/*
 * Unknown is 0, so an unset error type reads as Unknown, not NoRights.
 */
namespace Lip.Player.Services
{
    public enum DrmMovieProxyErrorType
    {
        Unknown,
        NoRights,
    }
}
