/*
 * Checks how the REST layer maps failures to exception types, how it refuses calls with no
 * network, and how it sends dates, all against a TestServer. ForcedStatus makes the server answer
 * every request with a chosen HTTP status. CrossConnectivity's IsConnected fakes a missing network
 * and is set back to true in Dispose.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.api;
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
        readonly TestServer server = new TestServer();

        public RestTests()
        {
            // RestClient takes its User-Agent from the platform's IDeviceInfoService.
            TestSupport.InitForms();
        }

        public void Dispose()
        {
            server.Dispose();
            CrossConnectivity.Current.IsConnected = true;
        }

        /// <summary>
        /// Gives the name of the exception type the call throws, and fails if it throws nothing.
        /// </summary>
        static async Task<string> failureOf(Func<Task> call)
            => (await Assert.ThrowsAnyAsync<Exception>(call)).GetType().Name;

        /// <summary>
        /// Each case gives the status, the exact exception type, and the base class that groups it:
        /// 503 and 500 both count as temporary, and 404 counts as a service error.
        /// </summary>
        [Theory]
        [InlineData(503, "RestTrafficException", "RestTemporarilyException")]
        [InlineData(500, "RestServerException", "RestTemporarilyException")]
        [InlineData(404, "RestNetworkException", "RestServiceException")]
        public async Task HttpStatusMapsToItsExceptionBranch(int status, string type, string branch)
        {
            server.Api.ForcedStatus = status;

            var e = await Assert.ThrowsAnyAsync<Exception>(() => CheckVersion.RequestAsync(new CheckVersion.Request { Version = "1.0.0" }));

            Assert.Equal(type, e.GetType().Name);
            // BaseType is the class directly above the thrown type, which is what callers catch to
            // tell retryable failures from others.
            Assert.Equal(branch, e.GetType().BaseType.Name);
        }

        [Fact]
        public async Task NoNetworkFailsBeforeAnyRequest()
        {
            // With no connection, the call fails with its own exception before anything reaches
            // the server.
            CrossConnectivity.Current.IsConnected = false;

            Assert.Equal("RestNoNetworkException", await failureOf(() =>
                Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "Passw0rd1" })));
        }

        [Theory]
        [InlineData("")]
        [InlineData("th-TH")]
        public async Task EventListSinceADateReturnsOnlyWhatChanged(string deviceCulture)
        {
            // The server's date format holds on a device whose calendar is not Gregorian.
            CultureInfo.CurrentCulture = new CultureInfo(deviceCulture);
            // An empty culture name gives the invariant culture. The empty Identify makes the
            // request without a login.
            var since = await GetEvents.RequestAsync(new GetEvents.Request { Identify = "", UpdateDate = new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Local) });
            // The second request asks from the time the server returned, so nothing should have
            // changed since then.
            var again = await GetEvents.RequestAsync(new GetEvents.Request { Identify = "", UpdateDate = since.Content.CommonUpdateTime });

            var channel = Assert.Single(since.Content.CommonChannels);
            Assert.Equal(1, channel.ChannelGroupID);
            // In the server's data, only event 102 changed after the date given.
            Assert.Equal(new long[] { 102 }, channel.Events.Select(e => e.EventID));
            Assert.Empty(again.Content.CommonChannels);
        }
    }
}
