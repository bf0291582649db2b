/*
 * Starts the app once and keeps it synchronized. Initilize prepares the repositories, writes a
 * default setting record on first run, applies the skin and the content routers, and then starts a
 * one-minute timer that enqueues a round of medium-priority sync tasks on each tick. AutoLogin and
 * LoginAs store credentials and then share doAfterLogin. doAfterLogin runs two syncs to
 * completion, queues the rest at high priority and refreshes the popup state. Logout empties the
 * scheduler queues and the account data. The static fields are shared state, and
 * StartPeriodicSynchronization does nothing until Initilize has set isInitilized.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using api = Lip.Player.api;
using Model = Lip.Player.Model;
using Services = Lip.Player.Services;
using SkiaSharp.Views.Forms;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Util;
using Plugin.Geolocator;
using Plugin.Permissions.Abstractions;
using Lip.Player.Views.Modals;

namespace Lip.Player.Contexts
{
    public class InitializationContext
    {
        /// <summary>
        /// Set to true only at the end of Initilize. Initilize then returns early on later calls,
        /// and StartPeriodicSynchronization refuses to start a timer while this is false.
        /// </summary>
        public static bool isInitilized = false;
        /// <summary>
        /// AutoLogin success, LoginAs and Logout reset this to false. Nothing in this class sets it
        /// to true.
        /// </summary>
        public static bool ShouldLogout { get; set; } = false;
        
        /// <summary>
        /// Handle of the running timer. It is replaced only after the old one is disposed, so that
        /// only one timer keeps enqueuing work.
        /// </summary>
        private static PeriodicSynchronization periodicSynchronization;

        public static async Task Initilize()
        {
            if (isInitilized)
            {
                return;
            }
            // Repositories must be initialized and refreshed first, because initilizeFirstTime
            // reads Setting.Value to detect a first run.
            await Model.Repositories.InitilizeRepositories();
            await Model.Repositories.Refresh();
            await initilizeFirstTime();
            // The null-conditional passes a null skin through if Setting.Value is still null.
            Util.SkinUtil.ChangeCurrentSkin(Model.Repositories.Setting.Value?.CurrentSkin);
            
            // Router failures are swallowed so that initialization still completes and
            // synchronization still starts.
            try
            {
                Services.ContentRouterFactory.SoundRouter.Initialize();
                Services.ContentRouterFactory.LocalWebRouter.Initialize();
            }
            catch (System.Exception e)
            {
                //ignored
            }

            // The flag must be set before StartPeriodicSynchronization, which returns immediately
            // while it is false.
            isInitilized = true;
            StartPeriodicSynchronization();
        }

        /// <summary>
        /// A first run is recognized by a missing setting record, and a default SettingData is
        /// stored. An identifier from PlatformService.OldIdentify is carried into the credentials
        /// only when no one is logged in and that value is not blank.
        /// </summary>
        private static async Task initilizeFirstTime()
        {
            if (Model.Repositories.Setting.Value == null)
            {
                var setting = new Model.SettingData();

                await Model.Repositories.Setting.Update(setting);
                if (!Model.Repositories.IsLoggedIn && !string.IsNullOrWhiteSpace(Services.PlatformService.OldIdentify)) 
                {
                    await Model.Repositories.Credential.StoreAsync(new Model.CredentialData()
                        {
                            Identify = Services.PlatformService.OldIdentify
                        });
                }
            }
        }

        public static void StartPeriodicSynchronization()
        {
            if (!isInitilized)
            {
                return;
            }
            // Stopping first makes the previous timer end at its next tick instead of running
            // alongside the new one.
            StopPeriodicSynchronization();
            periodicSynchronization = PeriodicSynchronization.Start();
            // One round is enqueued immediately, so the first sync does not wait for the first
            // one-minute tick.
            EnqueueSynchronizationTasks();
        }

        public static void StopPeriodicSynchronization()
        {
            if (periodicSynchronization != null)
            {
                periodicSynchronization.Dispose();
                periodicSynchronization = null;
            }
        }

        /// <summary>
        /// Queues eleven sync tasks, each built by its Create factory at medium priority. It is
        /// called on every timer tick and after login. It always returns true.
        /// </summary>
        public static bool EnqueueSynchronizationTasks()
        {
            SynchronizationTaskUtil.Enqueue(CommonChannelsSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(MyEventsSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(CheckinAreasSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(CheckinHistoriesSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(EventsSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(MessagesSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(FeedsSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(UploadReadFeedsSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(UploadReadMessagesSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(GeoLocationSyncTask.Create(), QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(UploadLogsTask.Create(), QueuePriority.Medium);

            return true;
        }

        /// <summary>
        /// Wraps a repeating Device.StartTimer callback. Disposing only clears Alive, and the timer
        /// then stops at its next tick, when onTimer returns false.
        /// </summary>
        public class PeriodicSynchronization : IDisposable
        {
            public bool Alive { get; private set; } = true;

            public void Dispose()
            {
                Alive = false;
            }

            public static PeriodicSynchronization Start()
            {
                var self = new PeriodicSynchronization();

                Device.StartTimer(TimeSpan.FromMinutes(1), self.onTimer);

                return self;
            }

            /// <summary>
            /// Device.StartTimer keeps repeating while this returns true. Alive is read again after
            /// the enqueue, so a Dispose during the call stops the timer too.
            /// </summary>
            public bool onTimer()
            {
                if (!Alive)
                {
                    return false;
                }
                EnqueueSynchronizationTasks();
                return Alive;
            }
        }

        /// <summary>
        /// Returns true on success and also on a network error, so that an offline device keeps its
        /// login. An unauthorized or NG response logs out and returns false. Any other exception
        /// goes to error() and falls through to false, but the stored credential is kept. It also
        /// returns false when no credential or identifier is stored.
        /// </summary>
        public static async Task<bool> AutoLogin()
        {
            Model.CredentialData account = await Model.Repositories.Credential.GetAsync();

            if (account?.Identify != null)
            {
                try
                {
                    var response = await api.AutoLogin.RequestAsync(account.Identify);

                    account.Nickname = response.Content.Nicname;
                    account.UserID = response.Content.CustomerID;
                    // The nickname and user ID from the server response overwrite the stored
                    // credential before the post-login work runs.
                    await Model.Repositories.Credential.Update(account);

                    ShouldLogout = false;
                    await doAfterLogin();

                    return true;
                }
                catch (api.RestNetworkException e)
                {
                    // ネットワークエラーの場合は引き続きログイン状態を保つ
                    await doAfterLogin();
                    return true;
                }
                catch (api.RestUnauthorizedException e)
                {
                    // 認証エラーの場合はログイン状態を捨てる
                    await Logout();
                    return false;
                }
                catch (api.RestNGException e)
                {
                    await Logout();
                    return false;
                }
                catch (Exception e)
                {
                    e.error();
                }
            }

            return false;
        }

        /// <summary>
        /// Queued work and per-account data from any previous account are dropped first, and
        /// failures there are ignored. The credential is stored and flushed before device
        /// registration, so an exception from RegisterDevice reaches the caller with the new
        /// credential already saved.
        /// </summary>
        public static async Task LoginAs(Model.CredentialData account, bool requestGetLocation = true)
        {
            try
            {
                LoadingScheduler.Instance.ClearQueues();
                SynchronizationScheduler.Instance.ClearQueues();
                await Model.Repositories.ClearIndividualChannels();
                await Model.Repositories.RemoveAccountUpdate();
            }
            catch (Exception e)
            {
                //ignored
            }

            await Model.Repositories.Credential.StoreAsync(account);
            await Model.Repositories.FlushAsync();

            await api.RegisterDevice.RequestAsync(account.Identify);

            ShouldLogout = false;

            await doAfterLogin(requestGetLocation);
        }

        /// <summary>
        /// The order of steps: refresh repositories, initialize downloads, await the common-channel
        /// and my-events syncs together, queue seven tasks at high priority with a zero SyncSpan,
        /// and register push notifications if enabled. It then queues a regular round plus one more
        /// check-in-area task and refreshes the popups. Every exception is swallowed, so login
        /// callers see success even when part of this fails.
        /// </summary>
        private static async Task doAfterLogin(bool requestGetLocation = true)
        {
            try
            {
                await Model.Repositories.Refresh();
                await DownloadContext.Instance.Initilize();

                await Task.WhenAll(
                    CommonChannelsSyncTask.Create().ExecuteAsync(),
                    MyEventsSyncTask.Create().ExecuteAsync());

                // These tasks are constructed directly with SyncSpan set to TimeSpan.Zero rather
                // than through Create, and they go in at High priority ahead of the Medium round
                // queued below.
                SynchronizationTaskUtil.Enqueue(
                    new EventsSyncTask()
                    {
                        SyncSpan = TimeSpan.Zero
                    },
                    QueuePriority.High);

                SynchronizationTaskUtil.Enqueue(
                    new MessagesSyncTask()
                    {
                        SyncSpan = TimeSpan.Zero
                    },
                    QueuePriority.High);

                SynchronizationTaskUtil.Enqueue(
                    new FeedsSyncTask()
                    {
                        SyncSpan = TimeSpan.Zero
                    },
                    QueuePriority.High);

                SynchronizationTaskUtil.Enqueue(
                    new UploadReadFeedsSyncTask()
                    {
                        SyncSpan = TimeSpan.Zero
                    },
                    QueuePriority.High);

                SynchronizationTaskUtil.Enqueue(
                    new UploadReadMessagesSyncTask()
                    {
                        SyncSpan = TimeSpan.Zero
                    },
                    QueuePriority.High);

                SynchronizationTaskUtil.Enqueue(
                    new CheckinHistoriesSyncTask()
                    {
                        SyncSpan = TimeSpan.Zero
                    },
                    QueuePriority.High);

                SynchronizationTaskUtil.Enqueue(
                    new CheckinAreasSyncTask()
                    {
                        SyncSpan = TimeSpan.Zero
                    },
                    QueuePriority.High);
                    
                if (Model.Repositories.Setting.Value.EnablePushNotification)
                {
                    await PushNotificationContext.Instance.Register();
                }

                EnqueueSynchronizationTasks();
                SynchronizationTaskUtil.Enqueue(CheckinAreasSyncTask.Create(), QueuePriority.Medium);
                // UpdateAreas(false) also refreshes the current location before it evaluates
                // areas.
                await Task.WhenAll(
                    PopupContext.Instance.UpdateAreas(false),
                    PopupContext.Instance.UpdateFeeds(),
                    PopupContext.Instance.UpdateMessages());
            }
            catch (Exception ex) {}
        }

        /// <summary>
        /// Queues are cleared first so that no task runs against data that is being removed. A
        /// failed server logout is ignored, so the local logout always proceeds. The order is:
        /// popups, account data, channels, flush, refresh, and then download reinitialization.
        /// </summary>
        public static async Task Logout()
        {
            LoadingScheduler.Instance.ClearQueues();
            SynchronizationScheduler.Instance.ClearQueues();
            try
            {
                await api.Logout.RequestAsync();
            }
            catch (Exception e)
            {
                //ignored
            }
            PopupContext.Instance.Clear();

            await Model.Repositories.RemoveAccountData();
            await Model.Repositories.ClearIndividualChannels();

            await Model.Repositories.FlushAsync();
            await Model.Repositories.Refresh();

            await DownloadContext.Instance.Initilize();

            ShouldLogout = false;
        }

        /// <summary>
        /// Checks the status, requests permission only if it is not granted, and then reads the
        /// status again instead of using the request result. It returns true only for Granted, and
        /// any exception yields false.
        /// </summary>
        public static async Task<bool> RequestGeoLocationPermission()
        {
            try
            {
            if (await Plugin.Permissions.CrossPermissions.Current
                .CheckPermissionStatusAsync(Permission.Location) == PermissionStatus.Granted)
            {
                return true;
            }
            
                await Plugin.Permissions.CrossPermissions.Current
                .RequestPermissionsAsync(Permission.Location);
            if (await Plugin.Permissions.CrossPermissions.Current
                .CheckPermissionStatusAsync(Permission.Location) == PermissionStatus.Granted)
            {
                return true;
            }
            }
            catch (Exception)
            {
                //ignore
            }
            return false;
        }
    }
}
