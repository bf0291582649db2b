// Stands in for Akavache's IEncryptionProvider. The app only looks it up in Splat's Locator and
// keeps nothing, so it has no members and nothing registers one.
namespace Akavache
{
    public interface IEncryptionProvider
    {
    }
}
