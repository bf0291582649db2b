/*
 * Takes a service token and creates DRM movie proxies for a source, DASH or not.
 */
namespace Lip.Player.Services
{
    public interface IDrmService
    {
        void ProcessServiceToken(string token);

        IDrmMovieProxy CreateProxy(string source, bool isDash);
    }
}
