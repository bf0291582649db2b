/*
 * A download unit run by awaiting ExecuteAsync, which takes no arguments.
 */
namespace Lip.Player.Synchronization
{
    using System.Threading.Tasks;

    public interface IDownloadTask
    {
        Task ExecuteAsync();
    }
}
