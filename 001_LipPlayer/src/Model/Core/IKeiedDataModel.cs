/*
 * Requires a data model to expose a read-only string Key.
 */
namespace Lip.Player.Model.Core
{
    public interface IKeiedDataModel
    {
        string Key { get; }
    }
}
