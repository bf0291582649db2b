using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Lip.Player;
using Lip.Player.api;
using Lip.Player.Contexts;
using Lip.Player.Droid;
using Lip.Player.Model;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Views.Components;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Modals.Accounts;
using Lip.Player.Views.Pages;
using Lip.Player.Views.Pages.Root;
using Lip.Player.Views.Pages.Settings;
using LipApiServer;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace LipPlayer.Tests
{
    /// <summary>
    /// The account screens after the program's start (MainActivity through the Android stand-in),
    /// against the server replacement started in-process for each test. Alerts are answered OK.
    /// </summary>
    public class AccountsTests : IDisposable
    {
        readonly ApiServer server;
        readonly string oldApiUrl = Environment.GetEnvironmentVariable("LIP_API_URL");
        readonly string oldShopUrl = Environment.GetEnvironmentVariable("LIP_SHOP_URL");
        readonly List<string> alerts = new List<string>();

        static AccountsTests()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LIP_DATA_DIR")))
                Environment.SetEnvironmentVariable("LIP_DATA_DIR", Path.Combine(Path.GetTempPath(), "lip-accounts-tests-" + Guid.NewGuid().ToString("N")));
            App.Init();
        }

        static string seedPath([CallerFilePath] string here = null)
            => Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "ApiServer", "seed.json");

        public AccountsTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new ApiServer(port, seedPath()).Start();
            Environment.SetEnvironmentVariable("LIP_API_URL", server.BaseUrl);
            Environment.SetEnvironmentVariable("LIP_SHOP_URL", server.BaseUrl);

            TestSupport.Run(async () =>
            {
                await Repositories.InitilizeRepositories();
                await Repositories.RemoveAccountData();
                await Repositories.Refresh();
                await Repositories.Setting.Update(s => { s.AgreedLicenseVersion = 300; });
                PopupContext.Instance.Clear();
            });
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, alert) =>
            {
                alerts.Add(alert.Message);
                alert.SetResult(true);
            });
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            InitializationContext.ShouldLogout = false;
            SynchronizationScheduler.Instance.ClearQueues();
            LoadingScheduler.Instance.ClearQueues();
            Application.Current = null;
            server.Dispose();
            Environment.SetEnvironmentVariable("LIP_API_URL", oldApiUrl);
            Environment.SetEnvironmentVariable("LIP_SHOP_URL", oldShopUrl);
        }

        static Page top()
        {
            var page = Application.Current?.MainPage;
            page = page?.Navigation.ModalStack.LastOrDefault() ?? page;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        }

        static T waitFor<T>() where T : Page
        {
            Assert.True(TestSupport.RunUntil(() => top() is T shown && shown.Width > 0), $"{typeof(T).Name} did not show; {top()} did");
            return (T)top();
        }

        /// <summary>Starts the program as the phone does, logged out, and waits for the events tab.</summary>
        static RootEventsPage start()
        {
            var activity = new MainActivity();
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();
            return waitFor<RootEventsPage>();
        }

        static T open<T>(Func<INavigation, Task> show) where T : Page
        {
            var navigation = top().Navigation;
            Device.BeginInvokeOnMainThread(() => show(navigation));
            return waitFor<T>();
        }

        /// <summary>Taps the page's bottom button.</summary>
        static void tap(BaseContentPage page)
            => Device.BeginInvokeOnMainThread(() => ((IButtonController)page.BottomView).SendClicked());

        static T context<T>(Page page) => (T)page.BindingContext;

        static void loginAs(string userName, string password)
            => TestSupport.Run(async () =>
            {
                var res = await Login.RequestAsync(new Login.Request { UserName = userName, Password = password });
                await InitializationContext.LoginAs(new CredentialData { UserID = res.Content.UserID, Nickname = res.Content.Nickname, Identify = res.Content.Identify, UserName = userName });
            });

        [Fact]
        public void SigningUpAndLoggingInAsTheNewAccountLandsLoggedInWithItsNickname()
        {
            start();
            var modal = new SignupModalNavigationPage();
            var signup = open<SendCodePage>(n => n.PushModalAsync(modal));
            context<SendCodePage.Context>(signup).UserName = "new@example.com";
            tap(signup);

            var register = waitFor<SignupRegisterPage>();
            var form = context<SignupRegisterPage.Context>(register);
            form.AuthNumber = server.CodeSentTo("new@example.com");
            form.Password = form.PasswordConfirm = "NewPassw0rd";
            form.Nickname = "Newcomer";
            tap(register);
            Assert.True(TestSupport.RunUntil(() => modal.ToTask().IsCompleted));
            Assert.Equal(ModalResult.Completed, modal.ToTask().Result);
            Assert.Equal("Newcomer", Repositories.Credential.Value.Nickname);

            TestSupport.Run(() => InitializationContext.Logout());
            Assert.False(Repositories.IsLoggedIn);
            var login = new LoginModalNavigationPage();
            open<LoginEntrancePage>(n => n.PushModalAsync(login));
            var page = open<LoginFormPage>(n => n.PushAsync(new LoginFormPage()));
            context<LoginFormPage.Context>(page).UserName = "new@example.com";
            context<LoginFormPage.Context>(page).Password = "NewPassw0rd";
            tap(page);
            Assert.True(TestSupport.RunUntil(() => login.ToTask().IsCompleted));

            Assert.Empty(alerts);
            Assert.Equal("Newcomer", Repositories.Credential.Value.Nickname);
            Assert.Equal("new@example.com", Repositories.Credential.Value.UserName);
        }

        [Fact]
        public void AWrongPasswordShowsTheErrorAndStaysLoggedOut()
        {
            start();
            open<LoginEntrancePage>(n => n.PushModalAsync(new LoginModalNavigationPage()));
            var page = open<LoginFormPage>(n => n.PushAsync(new LoginFormPage()));
            context<LoginFormPage.Context>(page).UserName = "taro@example.com";
            context<LoginFormPage.Context>(page).Password = "Wrong0pass";
            tap(page);

            Assert.True(TestSupport.RunUntil(() => alerts.Count > 0));
            Assert.Equal("パスワードが正しくありません。", alerts.Single());
            Assert.False(Repositories.IsLoggedIn);
            Assert.Same(page, top());
        }

        [Fact]
        public void ChangingTheNicknameReachesTheServerAndTheStoredCredential()
        {
            start();
            loginAs("taro@example.com", "Passw0rd1");
            var modal = new ChangeHandleNameNavigationPage();
            var page = open<ChangeHandleNamePage>(n => n.PushModalAsync(modal));
            context<ChangeHandleNamePage.Context>(page).HandleName = "Taro Next";
            tap(page);
            Assert.True(TestSupport.RunUntil(() => modal.ToTask().IsCompleted));

            TestSupport.Run(() => Repositories.Credential.Refresh());
            Assert.Equal("Taro Next", Repositories.Credential.Value.Nickname);
            var onServer = TestSupport.Run(() => AutoLogin.RequestAsync(Repositories.Identify));
            Assert.Equal("Taro Next", onServer.Content.Nicname);
        }

        [Fact]
        public void RemovingTheAccountLogsOutAndTheServerRefusesItsOldIdentify()
        {
            start();
            loginAs("hanako@example.com", "Passw0rd2");
            var identify = Repositories.Identify;
            var page = open<RemoveAccountPage>(n => n.PushAsync(new RemoveAccountPage()));
            tap(page);

            waitFor<RootEventsPage>();
            Assert.True(TestSupport.RunUntil(() => !Repositories.IsLoggedIn));
            var refused = Assert.ThrowsAny<Exception>(() => TestSupport.Run(() => AutoLogin.RequestAsync(identify)));
            Assert.Contains("NoAuth", refused.Message);
        }

        [Fact]
        public void ReorderingMyEventsOnTheEditPageReachesTheServer()
        {
            start();
            loginAs("taro@example.com", "Passw0rd1");
            TestSupport.Run(async () =>
            {
                await SetMyEvents.RequestAsync(new[] { 101L, 102L, 201L }.Select((id, i) => new SetMyEvents.MyEvent { EventID = id, Order = i + 1 }).ToList());
                await new MyEventsSyncTask { SyncSpan = TimeSpan.Zero }.ExecuteAsync();
            });
            var modal = new MypageEditNavigationPage();
            var page = open<MypageEditPage>(n => n.PushModalAsync(modal));
            var shown = context<MypageEditPage.Context>(page);
            Assert.True(TestSupport.RunUntil(() => shown.Events?.Count == 3));

            // The list's renderer reports a finished drag as an order change: the first row to the end.
            Device.BeginInvokeOnMainThread(() => page.FindByName<ReorderableListView>("eventsList").RaiseItemOrderChanged(0, 2));
            Assert.True(TestSupport.RunUntil(() => shown.Events[2].EventID == 101));
            tap(page);
            Assert.True(TestSupport.RunUntil(() => modal.ToTask().IsCompleted));

            var onServer = TestSupport.Run(() => GetMyEvents.RequestAsync((DateTime?)null)).Content.MyEvents;
            Assert.Equal(new long[] { 102, 201, 101 }, onServer.OrderBy(e => e.Order).Select(e => e.EventID));
        }
    }
}
