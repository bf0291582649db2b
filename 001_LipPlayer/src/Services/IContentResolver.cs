/*
 * Declares Initialize, a lookup of a content resource by path, and a check that a path exists.
 */
namespace Lip.Player.Services
{
    public interface IContentResolver
    {
        void Initialize();
        IContentResource GetContent(string path);
        bool Exist(string path);
    }
}
