/*
 * Pairs a Uri with an awaitable ExecuteAsync that takes no arguments.
 */
namespace Lip.Player.Synchronization
{
    using System;
    using System.Threading.Tasks;

    public interface ILoadingTask
    {
        Uri Uri { get; }

        Task ExecuteAsync();
    }
}
