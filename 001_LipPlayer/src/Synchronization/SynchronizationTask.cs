using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Util;

namespace Lip.Player.Synchronization
{
    /// <summary>
    /// A task runs only when prepare() says so. While execute() runs, its Path reports Accessing;
    /// a temporary server failure reports Busy and a network failure Failed, and the path ends at
    /// None. Paths marked with setUpdated get one update message each after the run. Failures
    /// never reach the caller.
    /// </summary>
    public abstract class SynchronizationTask : ISynchronizationTask
    {
        public abstract SyncPath Path { get; }

        protected int updatedCount;

        private HashSet<SyncPath> updatedPaths = new HashSet<SyncPath>();

        protected abstract Task<bool> prepare();

        protected abstract Task execute();

        protected void setUpdated(SyncPath path)
        {
            lock (updatedPaths)
            {
                updatedCount++;
                updatedPaths.Add(path);
            }
        }

        public async Task ExecuteAsync()
        {
            try
            {
                if (!await prepare())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                e.error();
                return;
            }

            Path.SendStatus(SyncStatus.Accessing);
            try
            {
                await execute();
            }
            catch (RestTemporarilyException)
            {
                Path.SendStatus(SyncStatus.Busy);
            }
            catch (RestNetworkException)
            {
                Path.SendStatus(SyncStatus.Failed);
            }
            catch (Exception e)
            {
                e.error();
            }
            finally
            {
                Path.SendStatus(SyncStatus.None);

                List<SyncPath> paths;
                lock (updatedPaths)
                {
                    paths = new List<SyncPath>(updatedPaths);
                    updatedPaths.Clear();
                }
                foreach (var path in paths)
                {
                    path.SendUpdate();
                }
            }
        }
    }
}
