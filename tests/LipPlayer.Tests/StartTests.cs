using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Lip.Player.Droid;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Lip.Player.Views.Pages.Root;
using LipApiServer;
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
        readonly ApiServer server;
        readonly string oldApiUrl = Environment.GetEnvironmentVariable("LIP_API_URL");
        readonly string oldShopUrl = Environment.GetEnvironmentVariable("LIP_SHOP_URL");

        static string seedPath([CallerFilePath] string here = null)
            => Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "ApiServer", "seed.json");

        public StartTests()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LIP_DATA_DIR")))
                Environment.SetEnvironmentVariable("LIP_DATA_DIR", Path.Combine(Path.GetTempPath(), "lip-start-tests-" + Guid.NewGuid().ToString("N")));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new ApiServer(port, seedPath()).Start();
            Environment.SetEnvironmentVariable("LIP_API_URL", server.BaseUrl);
            Environment.SetEnvironmentVariable("LIP_SHOP_URL", server.BaseUrl);
        }

        public void Dispose()
        {
            server.Dispose();
            Environment.SetEnvironmentVariable("LIP_API_URL", oldApiUrl);
            Environment.SetEnvironmentVariable("LIP_SHOP_URL", oldShopUrl);
        }

        static MainActivity start()
        {
            var activity = new MainActivity();
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();
            return activity;
        }

        static Page top()
        {
            var page = Application.Current?.MainPage;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        }

        [Fact]
        public void StartReachesTheEventsPageWithTheServersEventsStored()
        {
            start();
            Assert.IsType<SplashPage>(top());
            Assert.True(TestSupport.RunUntil(() => top() is RootEventsPage));

            var stored = Repositories.Events.GetKeysAsync().Result;
            Assert.NotEmpty(stored);
            Assert.Equal(top(), ((NavigationPage)Application.Current.MainPage).RootPage);
        }

        [Fact]
        public void TheAppsImplicitStylesAndItsXamlResourcesBothHold()
        {
            start();
            var grid = new Grid();
            new ContentPage { Content = grid, Parent = Application.Current };
            Assert.Equal(0, grid.RowSpacing);
            Assert.True(Application.Current.Resources.ContainsKey("NospaceGrid"));
        }

        [Fact]
        public void AnOutdatedVersionShowsTheUpdateAlertOpensTheStoreAndCloses()
        {
            server.MinimumVersion = "999";
            server.StoreUrl = "http://127.0.0.1/store";
            var alerts = new System.Collections.Generic.List<string>();
            var subscriber = new object();
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (sender, alert) =>
            {
                alerts.Add(alert.Message);
                alert.SetResult(true);
            });
            try
            {
                var activity = start();
                Assert.True(TestSupport.RunUntil(() => activity.IsFinishing));
                Assert.Single(alerts);
                Assert.Contains(new Uri(server.StoreUrl), Forms.OpenedUris);
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
            }
        }
    }
}
