/*
 * Pairs a SyncPath with an awaitable ExecuteAsync that takes no arguments.
 */
namespace Lip.Player.Synchronization
{
    using System.Threading.Tasks;

    public interface ISynchronizationTask
    {
        SyncPath Path { get; }

        Task ExecuteAsync();
    }
}
