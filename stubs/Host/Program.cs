// Plays the phone's part for the app (a stand-in for Android starting it): creates MainActivity,
// runs its lifecycle through the Android stand-in (create, start, resume; later pause/stop and
// start/resume again, as when the app goes to the background and comes back), pumps the
// main-thread queue and prints the page on top of the navigation each time it changes.
// Settings come from the environment: LIP_API_URL / LIP_SHOP_URL (server, see stubs/ApiServer),
// LIP_POSITION ("lat,lon"), LIP_OFFLINE=1 (no network), LIP_DATA_DIR (storage folder),
// LIP_RUN_SECONDS (how long to run before the background/foreground round, default 20). It ends
// early when the app closes itself (PlatformService.ShutdownApp).
using System;
using System.Linq;
using Lip.Player.Droid;
using Plugin.Connectivity;
using Xamarin.Forms;

namespace LipHost
{
	public static class Program
	{
		static string lastTop;
		static MainActivity activity;

		public static int Main(string[] args)
		{
			CrossConnectivity.Current.IsConnected = Environment.GetEnvironmentVariable("LIP_OFFLINE") != "1";
			var seconds = int.Parse(Environment.GetEnvironmentVariable("LIP_RUN_SECONDS") ?? "20");

			activity = new MainActivity();
			activity.PerformCreate(null);
			activity.PerformStart();
			activity.PerformResume();
			Pump(TimeSpan.FromSeconds(seconds));
			if (activity.IsFinishing)
			{
				Console.WriteLine("-- the app closed itself");
				return 0;
			}

			Console.WriteLine("-- background");
			activity.PerformPause();
			activity.PerformStop();
			Pump(TimeSpan.FromSeconds(1));
			Console.WriteLine("-- foreground");
			activity.PerformStart();
			activity.PerformResume();
			Pump(TimeSpan.FromSeconds(3));
			return 0;
		}

		/// <summary>Runs the main-thread queue for the given time, printing each new top page.</summary>
		static void Pump(TimeSpan time)
		{
			var end = DateTime.UtcNow + time;
			Forms.RunUntil(() =>
			{
				var top = Describe(TopPage());
				if (top != lastTop)
				{
					lastTop = top;
					Console.WriteLine($"page: {top}");
				}
				return DateTime.UtcNow >= end || activity.IsFinishing;
			}, time + TimeSpan.FromSeconds(1));
		}

		static Page TopPage()
		{
			var page = Application.Current?.MainPage;
			page = page?.Navigation.ModalStack.LastOrDefault() ?? page;
			while (page is IPageContainer<Page> container && container.CurrentPage != null)
				page = container.CurrentPage;
			return page;
		}

		static string Describe(Page page) => page == null ? "(none)"
			: string.IsNullOrEmpty(page.Title) ? page.GetType().Name : $"{page.GetType().Name} \"{page.Title}\"";
	}
}
