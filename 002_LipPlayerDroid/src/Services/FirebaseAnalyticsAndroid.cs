/*
 * Sends one fixed Firebase Analytics event, RootPage_ClickEvent, with the clicked page's name in a
 * Page_Name parameter; the analytics instance is fetched from the application context on each
 * call.
 */
using Firebase.Analytics;
using Lip.Player.Services;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Lip.Player.Droid.Services.FirebaseAnalyticsAndroid))]
namespace Lip.Player.Droid.Services
{
    class FirebaseAnalyticsAndroid : IFirebaseAnalytics
    {

        public void LogPageClickEvent(string pageName)
        {
            var bundle = new Android.OS.Bundle();
            bundle.PutString($"Page_Name", pageName);
            var firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
            firebaseAnalytics.LogEvent($"RootPage_ClickEvent", bundle);
        }
    }
}
