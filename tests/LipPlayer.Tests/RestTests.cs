using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Contexts;
using LipApiServer;
using Plugin.Connectivity;
using Xunit;

namespace LipPlayer.Tests
{
    /// <summary>
    /// The app's REST layer against the server replacement, started in-process on a free loopback
    /// port and named to the app through LIP_API_URL / LIP_SHOP_URL.
    /// </summary>
    public class RestTests : IDisposable
    {
        readonly ApiServer server;
        readonly string oldApiUrl = Environment.GetEnvironmentVariable("LIP_API_URL");
        readonly string oldShopUrl = Environment.GetEnvironmentVariable("LIP_SHOP_URL");

        static string seedPath([CallerFilePath] string here = null)
            => Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "ApiServer", "seed.json");

        public RestTests()
        {
            // RestClient takes its User-Agent from the platform's IDeviceInfoService.
            TestSupport.InitForms();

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
            CrossConnectivity.Current.IsConnected = true;
            InitializationContext.ShouldLogout = false;
        }

        static async Task<string> failureOf(Func<Task> call)
            => (await Assert.ThrowsAnyAsync<Exception>(call)).GetType().Name;

        [Fact]
        public async Task LoginWithTheRightPasswordGivesAnIdentifyThatAutoLoginAccepts()
        {
            var login = await Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "Passw0rd1" });
            var auto = await AutoLogin.RequestAsync(new AutoLogin.Request { Identify = login.Content.Identify, DeviceID = "device-1" });

            Assert.Equal("Taro", login.Content.Nickname);
            Assert.Equal(login.Content.UserID, auto.Content.CustomerID);
            Assert.Equal("Taro", auto.Content.Nicname);
        }

        [Fact]
        public async Task LoginWithAWrongPasswordIsRefused()
        {
            Assert.Equal("RestNGException", await failureOf(() =>
                Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "wrong" })));
        }

        [Fact]
        public async Task NoAuthStateSetsShouldLogout()
        {
            InitializationContext.ShouldLogout = false;

            Assert.Equal("RestUnauthorizedException", await failureOf(() =>
                AutoLogin.RequestAsync(new AutoLogin.Request { Identify = "unknown", DeviceID = "device-1" })));
            Assert.True(InitializationContext.ShouldLogout);
        }

        [Theory]
        [InlineData(503, "RestTrafficException", "RestTemporarilyException")]
        [InlineData(500, "RestServerException", "RestTemporarilyException")]
        [InlineData(404, "RestNetworkException", "RestServiceException")]
        public async Task HttpStatusMapsToItsExceptionBranch(int status, string type, string branch)
        {
            server.ForcedStatus = status;

            var e = await Assert.ThrowsAnyAsync<Exception>(() => CheckVersion.RequestAsync(new CheckVersion.Request { Version = "1.0.0" }));

            Assert.Equal(type, e.GetType().Name);
            Assert.Equal(branch, e.GetType().BaseType.Name);
        }

        [Fact]
        public async Task NoNetworkFailsBeforeAnyRequest()
        {
            CrossConnectivity.Current.IsConnected = false;

            Assert.Equal("RestNoNetworkException", await failureOf(() =>
                Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "Passw0rd1" })));
        }

        [Fact]
        public async Task EventListSinceADateReturnsOnlyWhatChanged()
        {
            var since = await GetEvents.RequestAsync(new GetEvents.Request { Identify = "", UpdateDate = new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Local) });
            var again = await GetEvents.RequestAsync(new GetEvents.Request { Identify = "", UpdateDate = since.Content.CommonUpdateTime });

            var channel = Assert.Single(since.Content.CommonChannels);
            Assert.Equal(1, channel.ChannelGroupID);
            Assert.Equal(new long[] { 102 }, channel.Events.Select(e => e.EventID));
            Assert.Empty(again.Content.CommonChannels);
        }
    }
}
