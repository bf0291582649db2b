/*
 * Wraps the DRM native context for the shared code, and every public entry calls Initilize first.
 * Initilize sets up the DRM store once per process and personalizes it. The static flag is set
 * before the work and cleared on failure, so a failed attempt rethrows and the next call tries
 * again.
 */
using Com.Sony.Lip.Android.Wasabi;
using Lip.Player.Services;
using Plugin.CurrentActivity;
using System;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Lip.Player.Droid.Services.DrmService))]
namespace Lip.Player.Droid.Services
{
    public class DrmService : IDrmService
    {
        private static bool initilized;
        public static void Initilize()
        {
            if (!initilized)
            {
                initilized = true;
                try
                {
                    // Private app directory named "wasabi", created if missing; its absolute path
                    // is handed to the DRM context.
                    var wasabi = CrossCurrentActivity.Current.AppContext.GetDir("wasabi", Android.Content.FileCreationMode.Private);
                    DrmContext.Initilize(wasabi.AbsolutePath);
                    DrmContext.Personalize();
                }
                catch (Exception e)
                {
                    initilized = false;
                    throw e;
                }
            }
        }

        public void ProcessServiceToken(string token)
        {
            Initilize();

            DrmContext.ProcessServiceToken(token);
        }

        public IDrmMovieProxy CreateProxy(string source, bool isDash)
        {
            // The proxy only receives Source and IsDash here; no playback work starts in this
            // method.
            Initilize();

            return new DrmMovieProxy()
            {
                Source = source,
                IsDash = isDash
            };
        }
    }
}
