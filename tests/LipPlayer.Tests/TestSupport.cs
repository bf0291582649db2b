using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Lip.Player.Contexts;
using Lip.Player.Droid;
using Lip.Player.Model;
using Lip.Player.Synchronization;
using Lip.Player.Views.Components;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Pages;
using LipApiServer;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace LipPlayer.Tests
{
    /// <summary>
    /// Shared test helpers: headless Xamarin.Forms started once, code run on its main-thread queue
    /// (the queue is pumped on the test's thread, which thereby is the main thread), and the
    /// program's start and screens.
    /// </summary>
    static class TestSupport
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        /// <summary>The databases go to a fresh temp folder unless the run already chose one.</summary>
        [ModuleInitializer]
        internal static void InitStorage()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LIP_DATA_DIR")))
                Environment.SetEnvironmentVariable("LIP_DATA_DIR", Path.Combine(Path.GetTempPath(), "lip-tests-" + Guid.NewGuid().ToString("N")));
            // The phone's data partition, which holds the app's own files folder, belongs to this run too.
            Android.OS.Environment.DataDirectory = new Java.IO.File(Path.Combine(DataDir, "android-data"));
            Lip.Player.App.Init();
        }

        public static string DataDir => Environment.GetEnvironmentVariable("LIP_DATA_DIR");

        /// <summary>
        /// Starts headless Forms. 002's assembly is loaded first so DependencyService finds its
        /// [assembly: Dependency] services.
        /// </summary>
        public static void InitForms()
        {
            _ = typeof(MainActivity).Assembly;
            Forms.Init(new Android.App.Activity(), null);
        }

        /// <summary>Pumps the main-thread queue until the condition holds; false on timeout.</summary>
        public static bool RunUntil(Func<bool> condition)
        {
            // The queue looks at the condition only when it runs something; a short timer makes it
            // look often enough to see what other threads (sync tasks, downloads) change.
            InitForms();
            var done = false;
            Device.StartTimer(TimeSpan.FromMilliseconds(20), () => !done);
            try
            {
                return Forms.RunUntil(condition, Timeout);
            }
            finally
            {
                done = true;
            }
        }

        /// <summary>Starts the work on the main-thread queue and pumps it until the work ends.</summary>
        public static T Run<T>(Func<Task<T>> work)
        {
            InitForms();
            Task<T> task = null;
            Device.BeginInvokeOnMainThread(() => task = work());
            if (!RunUntil(() => task != null && task.IsCompleted))
                throw new TimeoutException("The work did not end on the main-thread queue.");
            return task.GetAwaiter().GetResult();
        }

        public static void Run(Func<Task> work) => Run(async () =>
        {
            await work();
            return true;
        });

        /// <summary>Logged out, no licence agreed yet and no check-in popups: what a first start finds.</summary>
        public static async Task ResetAccount()
        {
            await Repositories.InitilizeRepositories();
            await Repositories.RemoveAccountData();
            await Repositories.Refresh();
            await Repositories.Setting.Update(s => { s.AgreedLicenseVersion = 0; });
            PopupContext.Instance.Clear();
        }

        static MainActivity started;

        /// <summary>Starts the program as the phone does: MainActivity created, started and resumed.</summary>
        public static MainActivity StartApp()
        {
            // A location fix away from every check-in area: without one, each location lookup of
            // the started program waits out its timeout and holds up the sync queue behind it.
            CrossGeolocator.Current.Position = new Position(0, 0);
            started = new MainActivity();
            started.PerformCreate(null);
            started.PerformStart();
            started.PerformResume();
            return started;
        }

        /// <summary>
        /// Lets a start still on the splash page finish (none of its work is left to run without
        /// the application), pauses and stops the program (its shown page disappears and drops its
        /// subscriptions), then drops the queued work and the application.
        /// </summary>
        public static void StopApp()
        {
            if (started != null)
                Assert.True(RunUntil(() => !(TopPage() is SplashPage)));
            started?.PerformPause();
            started?.PerformStop();
            started = null;
            CrossGeolocator.Current.Position = null;
            SynchronizationScheduler.Instance.ClearQueues();
            LoadingScheduler.Instance.ClearQueues();
            Application.Current = null;
        }

        /// <summary>The page shown on top: the last modal or the main page, inside its navigation.</summary>
        public static Page TopPage()
        {
            var page = Application.Current?.MainPage;
            page = page?.Navigation.ModalStack.LastOrDefault() ?? page;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        }

        /// <summary>Waits until a page of the type is on top and laid out.</summary>
        public static T WaitFor<T>() where T : Page
        {
            Assert.True(RunUntil(() => TopPage() is T shown && shown.Width > 0), $"{typeof(T).Name} did not show; {TopPage()} did");
            return (T)TopPage();
        }

        /// <summary>Waits for a popup dialog of the type.</summary>
        public static T Popup<T>() where T : class
        {
            T dialog = null;
            Assert.True(RunUntil(() => (dialog = PopupNavigation.Instance.PopupStack.LastOrDefault() as T) != null),
                $"{typeof(T).Name} did not show; popups: {string.Join(", ", PopupNavigation.Instance.PopupStack)}");
            return dialog;
        }

        /// <summary>Taps a tab of the page's tab bar and waits for the page it leads to.</summary>
        public static T TapTab<T>(BaseContentPage page, string tab) where T : BaseContentPage
        {
            var button = ((Lip.Player.Views.Components.TabBar)page.BottomView).FindByName<LabelTintIconButton>(tab).FindByName<Button>("button");
            Device.BeginInvokeOnMainThread(() => ((IButtonController)button).SendClicked());
            return WaitFor<T>();
        }

        /// <summary>
        /// Agrees on the licence screen the program shows: ticks the box and agrees through the
        /// page's own commands, then waits for the screen to close.
        /// </summary>
        public static void AgreeToLicence()
        {
            Assert.True(RunUntil(() => TopPage() is LicenseAgreementPage || TopPage() is LicenseUpdateAgreementPage), $"No licence screen showed; {TopPage()} did");
            var page = TopPage();
            var (toggle, agree) = page.BindingContext switch
            {
                LicenseAgreementPage.Context c => (c.ToggleCheckCommand, c.AgreeCommand),
                LicenseUpdateAgreementPage.Context c => (c.ToggleCheckCommand, c.AgreeCommand),
                var other => throw new InvalidOperationException($"{page} has no licence context but {other}"),
            };
            Device.BeginInvokeOnMainThread(() =>
            {
                toggle.Execute(null);
                agree.Execute(null);
            });
            Assert.True(RunUntil(() => TopPage() != page));
        }

        class Marker : ISynchronizationTask
        {
            public SyncPath Path { get; } = new SyncPath("test/marker");
            public readonly TaskCompletionSource<bool> Done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            public Task ExecuteAsync() { Done.TrySetResult(true); return Task.CompletedTask; }
        }

        /// <summary>Ends once the sync tasks queued so far at the priority and above have run.</summary>
        public static Task QueuedSync(QueuePriority priority)
        {
            var marker = new Marker();
            SynchronizationTaskUtil.Enqueue(marker, priority);
            return marker.Done.Task;
        }

        /// <summary>Waits on the main-thread queue until the sync tasks queued so far have run.</summary>
        public static void WaitForQueuedSync()
        {
            var done = QueuedSync(QueuePriority.Low);
            Assert.True(RunUntil(() => done.IsCompleted));
        }
    }

    /// <summary>
    /// The server replacement on a free loopback port, named to the app through LIP_API_URL and
    /// LIP_SHOP_URL until disposed.
    /// </summary>
    sealed class TestServer : IDisposable
    {
        readonly string oldApiUrl = Environment.GetEnvironmentVariable("LIP_API_URL");
        readonly string oldShopUrl = Environment.GetEnvironmentVariable("LIP_SHOP_URL");
        public readonly ApiServer Api;

        static string seedPath([CallerFilePath] string here = null)
            => Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "ApiServer", "seed.json");

        public TestServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Api = new ApiServer(port, seedPath()).Start();
            Environment.SetEnvironmentVariable("LIP_API_URL", Api.BaseUrl);
            Environment.SetEnvironmentVariable("LIP_SHOP_URL", Api.BaseUrl);
        }

        public void Dispose()
        {
            Api.Dispose();
            Environment.SetEnvironmentVariable("LIP_API_URL", oldApiUrl);
            Environment.SetEnvironmentVariable("LIP_SHOP_URL", oldShopUrl);
        }
    }
}
