/*
 * Groups the download tasks of one content item and folds their states into one aggregate Status
 * and an average Progress for data binding. The constructor and Download subscribe to each task
 * not yet Validated or Error, so changes in status and byte counts rerun updateProgress, which
 * raises this object's own change notifications. Download runs on a background task: it enqueues
 * files one at a time, awaits each, stops at the first that ends in Error, and then unsubscribes
 * from every file. Cancel and Delete pass through to each task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.Synchronization;
using Lip.Player.Util;

namespace Lip.Player.Contexts
{
    public class ContentFilesInfo : INotifyPropertyChanged
    {
        private string _ContentID;
        protected List<DownloadTask> files;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ContentID
        {
            get => _ContentID;
            private set
            {
                if (string.Equals(_ContentID, value, StringComparison.Ordinal))
                    return;
                _ContentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContentID)));
            }
        }

        public IEnumerable<DownloadTask> Files
        {
            get { return files; }
        }

        private DownloadStatus _Status;

        public DownloadStatus Status
        {
            get { return _Status; }
            protected set
            {
                if (_Status == value)
                    return;
                _Status = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Status)));
            }
        }

        private double _Progress;

        public double Progress
        {
            get => _Progress;
            set
            {
                if (_Progress == value)
                    return;
                _Progress = value;
                // ProgressStr is derived from Progress, so it must be notified too or bindings to
                // it would go stale.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ProgressStr)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Progress)));
            }
        }

        public string ProgressStr
        {
            // The 0% format multiplies by 100 and rounds, so a Progress of 0.456 shows as "46%".
            get => $"{Progress:0%}";
        }

        public ContentFilesInfo(string contentID, List<DownloadTask> files)
        {
            this.files = files;

            ContentID = contentID;

            foreach (var file in files)
            {
                // Validated and Error tasks are not watched, but updateProgress still counts them.
                if (file.Status != DownloadStatus.Validated && file.Status != DownloadStatus.Error)
                {
                    file.PropertyChanged += file_PropertyChanged;
                }
            }

            // Sets the initial state before any event fires; an empty list gives Error with 0
            // progress.
            updateProgress();
        }

        public void Cancel()
        {
            foreach (var file in files)
            {
                file.Cancel();
            }
        }

        public void Delete()
        {
            foreach (var file in files)
            {
                file.Delete();
            }
        }

        public void Download()
        {
            Task.Run(async () =>
            {
                foreach (var file in files)
                {
                    if (file.Status != DownloadStatus.Validated && file.Status != DownloadStatus.Error)
                    {
                        // Removing before adding keeps a handler attached by the constructor or an
                        // earlier Download from being added twice, which would run updateProgress
                        // twice per change.
                        file.PropertyChanged -= file_PropertyChanged;
                        file.PropertyChanged += file_PropertyChanged;
                    }
                }

                try
                {
                    foreach (var file in files)
                    {
                        System.IO.Directory.CreateDirectory(file.DestFolder);
                        DownloadTaskUtil.Enqueue(file);

                        // Files download strictly in order, and a file ending in Error keeps the
                        // remaining files from being enqueued.
                        await file.Task;
                        if (file.Status == DownloadStatus.Error)
                            break;
                    }
                }
                catch (Exception e)
                {
                    e.error();
                    // Only an exception thrown here sets Error directly; a file ending in Error
                    // reaches Status through updateProgress.
                    Status = DownloadStatus.Error;
                }
                finally
                {
                    foreach (var file in files)
                    {
                        try
                        {
                            file.PropertyChanged -= file_PropertyChanged;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Any Error wins, then all Validated, then all Prepare, then all Validated or Downloaded,
        /// else InProgress; {Validated, Downloaded} gives Downloaded, {Prepare, Downloaded} gives
        /// InProgress. Progress is an unweighted mean, so tasks at 1.0 and 0.5 give 0.75 whatever
        /// their sizes.
        /// </summary>
        private void updateProgress()
        {
            if (files.Count == 0)
            {
                Status = DownloadStatus.Error;
                Progress = 0;
                return;
            }

            if (files.Any(f => f.Status == DownloadStatus.Error))
            {
                Status = DownloadStatus.Error;
                // Runs on every recompute while any file is in Error.
                DownloadContext.Instance.SetAsFailed(this);
            }
            
            else if (files.All(f => f.Status == DownloadStatus.Validated))
            {
                Status = DownloadStatus.Validated;
            }
            else if (files.All(f => f.Status == DownloadStatus.Prepare))
            {
                Status = DownloadStatus.Prepare;
            }
            else if (files.All(f => f.Status == DownloadStatus.Validated || f.Status == DownloadStatus.Downloaded))
            {
                Status = DownloadStatus.Downloaded;
            }
            else
            {
                Status = DownloadStatus.InProgress;
            }

            Progress = files.Select(f => f.Progress).Average();
        }

        private void file_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only status and byte-count changes trigger a recompute; other property names are
            // ignored.
            if (e.PropertyName == "Status" || e.PropertyName == "TotalBytesExpected" ||
                e.PropertyName == "TotalBytesWritten")
            {
                updateProgress();
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
