/*
 * Drives the app's account screens end to end against an in-process TestServer. Each test starts
 * the app through TestSupport, opens screens by queuing pushes on the top page's navigation from
 * the main thread, fills the pages' binding contexts instead of typing, and taps their bottom
 * buttons. Results are then checked in Repositories and by calling the server's API directly. The
 * constructor resets the account and records every alert while answering it; Dispose removes that
 * subscription, clears InitializationContext.ShouldLogout, stops the app and disposes the server,
 * in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Contexts;
using Lip.Player.Model;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Views.Components;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Modals.Accounts;
using Lip.Player.Views.Pages;
using Lip.Player.Views.Pages.Root;
using Lip.Player.Views.Pages.Settings;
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
        /// <summary>
        /// xUnit makes a new instance of the class for each [Fact], so each test gets its own
        /// server and no server state carries over between tests.
        /// </summary>
        readonly TestServer server = new TestServer();
        /// <summary>
        /// Messages of every alert shown during the test, in order; tests assert on it to prove an
        /// error was, or was not, shown.
        /// </summary>
        readonly List<string> alerts = new List<string>();

        public AccountsTests()
        {
            TestSupport.Run(TestSupport.ResetAccount);
            // Alerts travel through MessagingCenter under Page.AlertSignalName; SetResult(true)
            // answers each one as if its accept button were pressed, so the awaiting app code goes
            // on without a visible dialog.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, alert) =>
            {
                alerts.Add(alert.Message);
                alert.SetResult(true);
            });
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            // Set through the type, so it would otherwise carry into the next test.
            InitializationContext.ShouldLogout = false;
            TestSupport.StopApp();
            server.Dispose();
        }

        /// <summary>Starts the program as the phone does, logged out, and waits for the events tab.</summary>
        static RootEventsPage start()
        {
            TestSupport.StartApp();
            return TestSupport.WaitFor<RootEventsPage>();
        }

        static T open<T>(Func<INavigation, Task> show) where T : Page
        {
            var navigation = TestSupport.TopPage().Navigation;
            // The push is queued on the main thread and its task is not awaited; WaitFor<T> waits
            // for a page of type T instead, so T is the page that ends up shown, e.g.
            // LoginEntrancePage inside a pushed LoginModalNavigationPage.
            Device.BeginInvokeOnMainThread(() => show(navigation));
            return TestSupport.WaitFor<T>();
        }

        /// <summary>Taps the page's bottom button.</summary>
        static void tap(BaseContentPage page)
            => Device.BeginInvokeOnMainThread(() => ((IButtonController)page.BottomView).SendClicked());

        /// <summary>
        /// Each page's binding context is its nested Context class; tests set its properties in
        /// place of filling the entries.
        /// </summary>
        static T context<T>(Page page) => (T)page.BindingContext;

        /// <summary>
        /// Logs in without the screens: the Login API response's UserID, Nickname and Identify,
        /// plus the given user name, are put into a CredentialData and passed to
        /// InitializationContext.LoginAs.
        /// </summary>
        static void loginAs(string userName, string password)
            => TestSupport.Run(async () =>
            {
                var res = await Login.RequestAsync(new Login.Request { UserName = userName, Password = password });
                await InitializationContext.LoginAs(new CredentialData { UserID = res.Content.UserID, Nickname = res.Content.Nickname, Identify = res.Content.Identify, UserName = userName });
            });

        [Fact]
        public void SigningUpAndLoggingInAsTheNewAccountLandsLoggedInWithItsNickname()
        {
            var mypage = TestSupport.TapTab<RootMyeventsPage>(start(), "mypageTab");
            SignupModalNavigationPage modal = null;
            // The app, not the test, pushes the sign-up modal, so it is caught from ModalPushed;
            // "modal ??" keeps the first SignupModalNavigationPage if further modals are pushed.
            Application.Current.ModalPushed += (s, e) => modal = modal ?? e.Modal as SignupModalNavigationPage;
            Device.BeginInvokeOnMainThread(() => context<RootMyeventsPage.Context>(mypage).LoginCommand.Execute(null));
            var recommendation = TestSupport.Popup<LoginRecommendationDialog>();
            // Choosing Signup in the recommendation popup leads to the licence agreement and then
            // to SendCodePage.
            TestSupport.Run(() => recommendation.Close(LoginRecommendationResult.Signup));
            TestSupport.AgreeToLicence();
            var signup = TestSupport.WaitFor<SendCodePage>();
            context<SendCodePage.Context>(signup).UserName = "new@example.com";
            tap(signup);

            var register = TestSupport.WaitFor<SignupRegisterPage>();
            var form = context<SignupRegisterPage.Context>(register);
            // The code the server issued for this address is read back from server.Api rather than
            // from a mail.
            form.AuthNumber = server.Api.CodeSentTo("new@example.com");
            form.Password = form.PasswordConfirm = "NewPassw0rd";
            form.Nickname = "Newcomer";
            tap(register);
            // ToTask completes when the sign-up modal finishes; Completed as its result plus the
            // stored nickname show the registration ended normally.
            Assert.True(TestSupport.RunUntil(() => modal.ToTask().IsCompleted));
            Assert.Equal(ModalResult.Completed, modal.ToTask().Result);
            Assert.Equal("Newcomer", Repositories.Credential.Value.Nickname);

            // Logging out and back in with the new address and password proves the account exists
            // on the server, not only in the local credential.
            TestSupport.Run(() => InitializationContext.Logout());
            Assert.False(Repositories.IsLoggedIn);
            var login = new LoginModalNavigationPage();
            open<LoginEntrancePage>(n => n.PushModalAsync(login));
            var page = open<LoginFormPage>(n => n.PushAsync(new LoginFormPage()));
            context<LoginFormPage.Context>(page).UserName = "new@example.com";
            context<LoginFormPage.Context>(page).Password = "NewPassw0rd";
            tap(page);
            Assert.True(TestSupport.RunUntil(() => login.ToTask().IsCompleted));

            // Covers the whole flow: neither the sign-up nor the login raised an alert.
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

            // A failed login shows only as an alert, so the test waits for one to arrive.
            Assert.True(TestSupport.RunUntil(() => alerts.Count > 0));
            // Matched exactly; Single also fails if more than one alert appeared.
            Assert.Equal("パスワードが正しくありません。", alerts.Single());
            Assert.False(Repositories.IsLoggedIn);
            // The error neither closed nor replaced the login form.
            Assert.Same(page, TestSupport.TopPage());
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

            // Refreshed before reading, so the nickname asserted is the one read back after the
            // change.
            TestSupport.Run(() => Repositories.Credential.Refresh());
            Assert.Equal("Taro Next", Repositories.Credential.Value.Nickname);
            // AutoLogin with the current identify returns the server's own record, so the nickname
            // is checked on the server side as well; Nicname is the response's field name as it
            // stands.
            var onServer = TestSupport.Run(() => AutoLogin.RequestAsync(Repositories.Identify));
            Assert.Equal("Taro Next", onServer.Content.Nicname);
        }

        [Fact]
        public void RemovingTheAccountLogsOutAndTheServerRefusesItsOldIdentify()
        {
            start();
            loginAs("hanako@example.com", "Passw0rd2");
            // Kept before removal, since afterwards the app is logged out and this identify is the
            // only handle on the removed account.
            var identify = Repositories.Identify;
            var page = open<RemoveAccountPage>(n => n.PushAsync(new RemoveAccountPage()));
            tap(page);

            TestSupport.WaitFor<RootEventsPage>();
            Assert.True(TestSupport.RunUntil(() => !Repositories.IsLoggedIn));
            // The server refuses the old identify; the failure's message must contain "NoAuth".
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
                // Seeds three events on the server in the order 101, 102, 201, with Order 1 to 3
                // taken from the index, then syncs them into the app so the edit page has them to
                // show.
                await SetMyEvents.RequestAsync(new[] { 101L, 102L, 201L }.Select((id, i) => new SetMyEvents.MyEvent { EventID = id, Order = i + 1 }).ToList());
                await new MyEventsSyncTask { SyncSpan = TimeSpan.Zero }.ExecuteAsync();
            });
            var modal = new MypageEditNavigationPage();
            var page = open<MypageEditPage>(n => n.PushModalAsync(modal));
            var shown = context<MypageEditPage.Context>(page);
            Assert.True(TestSupport.RunUntil(() => shown.Events?.Count == 3));

            // The list's renderer reports a finished drag as an order change: the first row to the end.
            Device.BeginInvokeOnMainThread(() => page.FindByName<ReorderableListView>("eventsList").RaiseItemOrderChanged(0, 2));
            // Moving row 0 to index 2 turns 101, 102, 201 into 102, 201, 101; waiting for 101 at
            // index 2 confirms the context applied the move before the save is tapped.
            Assert.True(TestSupport.RunUntil(() => shown.Events[2].EventID == 101));
            tap(page);
            Assert.True(TestSupport.RunUntil(() => modal.ToTask().IsCompleted));

            var onServer = TestSupport.Run(() => GetMyEvents.RequestAsync((DateTime?)null)).Content.MyEvents;
            // The server's events sorted by Order must match the new order, proving the save sent
            // the reordered list.
            Assert.Equal(new long[] { 102, 201, 101 }, onServer.OrderBy(e => e.Order).Select(e => e.EventID));
        }
    }
}
