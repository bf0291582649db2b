using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Lip.Player.Contexts;
using Lip.Player.Util;

namespace Lip.Player.Synchronization
{
    /// <summary>
    /// One content file, {DestFolder}/{ContentID}.mp4 ({ContentID}.tmp while it is written).
    /// Task completes when the download has ended, however it ended. This base class fetches
    /// nothing: it stands for a file already on the device (completeDownload) and ends any other
    /// run at once.
    /// </summary>
    public class DownloadTask : IDownloadTask, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string ContentID { get; }
        public string DestFolder { get; }

        public string FilePath => Path.Combine(DestFolder, ContentID + ".mp4");
        public string TempFilePath => Path.Combine(DestFolder, ContentID + ".tmp");

        protected CancellationTokenSource cancellation = new CancellationTokenSource();
        private TaskCompletionSource<bool> completion = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        private int started;

        public Task Task => completion.Task;

        private DownloadStatus status;
        public DownloadStatus Status
        {
            get => status;
            protected set
            {
                if (status == value) return;
                status = value;
                OnPropertyChanged(nameof(Status));
                OnPropertyChanged(nameof(Progress));
            }
        }

        private long totalBytesExpected;
        public long TotalBytesExpected
        {
            get => totalBytesExpected;
            protected set
            {
                if (totalBytesExpected == value) return;
                totalBytesExpected = value;
                OnPropertyChanged(nameof(TotalBytesExpected));
                OnPropertyChanged(nameof(Progress));
            }
        }

        private long totalBytesWritten;
        public long TotalBytesWritten
        {
            get => totalBytesWritten;
            protected set
            {
                if (totalBytesWritten == value) return;
                totalBytesWritten = value;
                OnPropertyChanged(nameof(TotalBytesWritten));
                OnPropertyChanged(nameof(Progress));
            }
        }

        /// <summary>
        /// 0 to 1: a written or validated file is 1, otherwise the share of bytes written.
        /// </summary>
        public double Progress
        {
            get
            {
                if (Status == DownloadStatus.Downloaded || Status == DownloadStatus.Validated) return 1;
                if (TotalBytesExpected <= 0) return 0;
                return Math.Min(1.0, (double)TotalBytesWritten / TotalBytesExpected);
            }
        }

        public DownloadTask(string destFolder, string contentID, bool completeDownload = false)
        {
            DestFolder = destFolder;
            ContentID = contentID;

            if (completeDownload)
            {
                status = DownloadStatus.Validated;
                totalBytesExpected = totalBytesWritten = File.Exists(FilePath) ? new FileInfo(FilePath).Length : 0;
                started = 1;
                completion.SetResult(true);
            }
        }

        public async Task ExecuteAsync()
        {
            // A task runs once; a cancelled or finished one is not started again.
            if (Interlocked.Exchange(ref started, 1) == 1) return;

            try
            {
                cancellation.Token.ThrowIfCancellationRequested();
                await download(cancellation.Token);
            }
            catch (Exception e)
            {
                if (!(e is OperationCanceledException)) e.error();
                deleteFile(TempFilePath);
                Status = DownloadStatus.Error;
            }
            finally
            {
                completion.TrySetResult(true);
            }
        }

        protected virtual Task download(CancellationToken token)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Stops a running download, which then ends as Error; one still waiting in the queue
        /// ends as Error at once. A finished file is left as it is.
        /// </summary>
        public void Cancel()
        {
            cancellation.Cancel();
            if (Interlocked.Exchange(ref started, 1) == 0)
            {
                Status = DownloadStatus.Error;
                completion.TrySetResult(true);
            }
        }

        /// <summary>
        /// Cancels a running download and removes the file from the device.
        /// </summary>
        public void Delete()
        {
            Cancel();
            deleteFile(TempFilePath);
            deleteFile(FilePath);
            TotalBytesWritten = 0;
            Status = DownloadStatus.Prepare;
        }

        private static void deleteFile(string path)
        {
            try
            {
                if (File.Exists(path)) File.Delete(path);
            }
            catch (Exception e)
            {
                e.error();
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
