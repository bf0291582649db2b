/*
 * Uploads logs as a sync task. Prepare takes a snapshot of the log directory, sorted by file name
 * with ordinal comparison. Execute then sends and deletes the files in that order.
 * DeleteOldLogFiles is a separate static clean-up that needs no signed-in user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Model;
using Lip.Player.Util;

namespace Lip.Player.Synchronization.Tasks
{
    /// <summary>
    /// Sends the log files written by LogExtensions, one request per file, and removes each file
    /// once the server took it.
    /// </summary>
    public class UploadLogsTask : SynchronizationTask
    {
        public override SyncPath Path => SyncPaths.Logs;

        private List<string> logFiles;

        public static UploadLogsTask Create()
        {
            return new UploadLogsTask();
        }

        /// <summary>
        /// Removes log files last written more than the given number of days ago.
        /// </summary>
        public static void DeleteOldLogFiles(int days)
        {
            // With no log directory there is nothing to delete.
            if (!Directory.Exists(LogExtensions.LogDirectory)) return;

            // With days = 7, any file last written more than seven days before now, compared in
            // UTC, is removed.
            var limit = DateTime.UtcNow - TimeSpan.FromDays(days);
            foreach (var file in Directory.EnumerateFiles(LogExtensions.LogDirectory))
            {
                // An IOException on one file is ignored, and the loop goes on to the next file.
                try
                {
                    if (File.GetLastWriteTimeUtc(file) < limit)
                    {
                        File.Delete(file);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        protected override Task<bool> prepare()
        {
            if (!Repositories.IsLoggedIn || !Directory.Exists(LogExtensions.LogDirectory)) return Task.FromResult(false);

            // Files written after this snapshot wait for a later run.
            logFiles = Directory.EnumerateFiles(LogExtensions.LogDirectory).OrderBy(f => f, StringComparer.Ordinal).ToList();
            return Task.FromResult(logFiles.Count > 0);
        }

        protected override async Task execute()
        {
            foreach (var file in logFiles)
            {
                var log = File.ReadAllText(file);
                // An empty file is deleted without sending a request.
                if (log.Length > 0)
                {
                    // If the request throws, this file and the ones after it are kept for a later
                    // run, while files already sent are gone.
                    await SendLogs.RequestAsync(log);
                }
                File.Delete(file);
            }
        }
    }
}
