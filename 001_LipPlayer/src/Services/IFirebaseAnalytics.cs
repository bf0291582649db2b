/*
 * Logs a page click event identified only by a page name string.
 */
namespace Lip.Player.Services
{
    public interface IFirebaseAnalytics
    {
        void LogPageClickEvent(string pageName);
    }
}
