/*
 * Checks the app's resource lookups: message codes shown as page alerts, the lines of a licence
 * text, images by name, and skin styles. The expected file contents are read from the app's
 * Resources folder, which is found from this source file's location. No server is involved; each
 * test calls the static routers, DialogMessage and SkinUtil directly.
 */
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Lip.Player.Services;
using Lip.Player.Util;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace LipPlayer.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// CallerFilePath fills in this source file's path when the code is compiled, so the folder
        /// is found from the source tree and not from the test's working directory.
        /// </summary>
        static string resourcesDir([CallerFilePath] string here = null)
            => Path.Combine(Path.GetDirectoryName(here), "..", "..", "001_LipPlayer", "Resources");

        [Fact]
        public async Task DialogMessageShowsTheCodesMessageThroughThePage()
        {
            // Without IsPlatformEnabled, Forms holds the alert back instead of sending it through
            // MessagingCenter, and the awaits below would never finish.
            var page = new ContentPage { IsPlatformEnabled = true };
            var shown = new System.Collections.Generic.List<AlertArguments>();
            var subscriber = new object();
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (sender, alert) =>
            {
                // Only alerts from this page are answered, so alerts from any other page are left
                // alone.
                if (sender == page)
                {
                    shown.Add(alert);
                    // False answers the selection as cancelled, and answer checks that.
                    alert.SetResult(false);
                }
            });
            try
            {
                await DialogMessage.ShowAlert(page, "X002");
                var answer = await DialogMessage.ShowSelection(page, "X003");

                Assert.Contains("ネットワーク", shown[0].Message);
                Assert.Contains("キャッシュ", shown[1].Message);
                // A Cancel button shows that X003 asks a question where X002 only informs.
                Assert.NotNull(shown[1].Cancel);
                Assert.False(answer);
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
            }
        }

        [Fact]
        public void StringsRouterReadsTheLinesOfALicenceText()
        {
            var lines = ContentRouterFactory.StringsRouter.StringLines("123.txt");

            Assert.Equal(File.ReadAllLines(Path.Combine(resourcesDir(), "strings", "123.txt")), lines);
            // A missing text gives null, not an exception.
            Assert.Null(ContentRouterFactory.StringsRouter.StringLines("missing.txt"));
        }

        [Fact]
        public async Task ResourceRouterResolvesAnImageNameTheXamlUses()
        {
            var source = Assert.IsType<StreamImageSource>(SkinUtil.ResourceRouter.GetImageSource("icc_close"));
            using (var stream = await source.Stream(CancellationToken.None))
            {
                var header = new byte[4];
                // ReadExactly throws if the stream has fewer than four bytes.
                stream.ReadExactly(header);
                // These are the first four bytes of a PNG file's signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, header);
            }
            Assert.Null(SkinUtil.ResourceRouter.GetImageSource("icc_no_such_image"));
        }

        [Fact]
        public void UnknownSkinKeepsTheDefaultStyle()
        {
            // Two identical trees, so one can be styled with the default skin and the other after
            // an unknown skin has been chosen.
            var plain = new ContentPage { StyleClass = new[] { "page" }, Content = new Label { StyleClass = new[] { "title" } } };
            var skinned = new ContentPage { StyleClass = new[] { "page" }, Content = new Label { StyleClass = new[] { "title" } } };

            SkinUtil.UpdateStyle(plain, false);
            SkinUtil.ChangeCurrentSkin("no_such_skin");
            SkinUtil.UpdateStyle(skinned, true);

            // Without this check, two unstyled pages would pass the equality below with
            // Color.Default on both sides.
            Assert.NotEqual(Color.Default, skinned.BackgroundColor);
            Assert.Equal(plain.BackgroundColor, skinned.BackgroundColor);
            Assert.Equal(((Label)plain.Content).TextColor, ((Label)skinned.Content).TextColor);
        }
    }
}
