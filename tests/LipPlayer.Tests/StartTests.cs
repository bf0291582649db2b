/*
 * Runs the app's start with TestSupport.StartApp against a TestServer, from the splash page to the
 * events page, after an account reset in the constructor. The tests check what the start leaves
 * behind: stored events, the navigation root, styles and resources, and the forced-update path. In
 * that path the server reports a higher minimum version, and the activity finishes once the alert
 * is answered.
 */
using System;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Lip.Player.Views.Pages.Root;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace LipPlayer.Tests
{
    /// <summary>
    /// The program's start as the host runs it: MainActivity through the Android stand-in, against
    /// the server replacement.
    /// </summary>
    public class StartTests : IDisposable
    {
        readonly TestServer server = new TestServer();

        public StartTests()
        {
            TestSupport.Run(TestSupport.ResetAccount);
        }

        public void Dispose()
        {
            TestSupport.StopApp();
            server.Dispose();
        }

        [Fact]
        public void StartReachesTheEventsPageWithTheServersEventsStored()
        {
            TestSupport.StartApp();
            // The splash page is on top right after the start, before the asynchronous start work
            // has moved on.
            Assert.IsType<SplashPage>(TestSupport.TopPage());
            Assert.True(TestSupport.RunUntil(() => TestSupport.TopPage() is RootEventsPage));

            var stored = Repositories.Events.GetKeysAsync().Result;
            Assert.NotEmpty(stored);
            // The events page is the root of the navigation stack and not pushed on top of the
            // splash page.
            Assert.Equal(TestSupport.TopPage(), ((NavigationPage)Application.Current.MainPage).RootPage);
        }

        [Fact]
        public void TheAppsImplicitStylesAndItsXamlResourcesBothHold()
        {
            TestSupport.StartApp();
            var grid = new Grid();
            // Setting Parent to the application makes the app's implicit styles apply to the grid.
            new ContentPage { Content = grid, Parent = Application.Current };
            // Forms gives a Grid a RowSpacing of 6 unless a style sets it, so 0 shows that the
            // app's implicit Grid style applied.
            Assert.Equal(0, grid.RowSpacing);
            Assert.True(Application.Current.Resources.ContainsKey("NospaceGrid"));
        }

        [Fact]
        public void AnOutdatedVersionShowsTheUpdateAlertOpensTheStoreAndCloses()
        {
            // The server asks for a minimum version higher than the app's, so the start takes the
            // update path.
            server.Api.MinimumVersion = "999";
            server.Api.StoreUrl = "http://127.0.0.1/store";
            var alerts = new System.Collections.Generic.List<string>();
            var subscriber = new object();
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (sender, alert) =>
            {
                alerts.Add(alert.Message);
                alert.SetResult(true);
            });
            try
            {
                var activity = TestSupport.StartApp();
                // The activity closes itself once the update alert is answered.
                Assert.True(TestSupport.RunUntil(() => activity.IsFinishing));
                Assert.Single(alerts);
                // Forms.OpenedUris records each URI the app asked the platform to open.
                Assert.Contains(new Uri(server.Api.StoreUrl), Forms.OpenedUris);
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
            }
        }
    }
}
