// Stands in for Xamarin.Forms.Platform.Android's Forms class: Init makes Xamarin.Forms run headless.
//
// Host and tests drive it through a small API (everything else is Xamarin.Forms' own):
//   Forms.RunUntil(condition, timeout)  runs the main-thread queue on the calling thread (which thereby
//       becomes the main thread) until condition() holds or the timeout passes, and returns condition().
//       Device.BeginInvokeOnMainThread, Device.StartTimer, animations and awaits inside queued code all
//       go through this queue. On each pass it also lays out the pages that Application.Current shows
//       (HeadlessPlatform); starting the app and sending Appearing/Disappearing is the activity's part
//       (FormsAppCompatActivity).
//   Forms.OpenedUris   every Uri given to Device.OpenUri, in order.
//   Forms.QuitRequested   set once Application.Quit() has been called.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms
{
	public static class Forms
	{
		static readonly MainThreadQueue queue = new MainThreadQueue();
		static readonly List<Uri> openedUris = new List<Uri>();
		static HeadlessPlatform platform;
		static Application platformApplication;

		public static bool IsInitialized { get; private set; }

		public static IReadOnlyList<Uri> OpenedUris
		{
			get
			{
				lock (openedUris)
					return openedUris.ToArray();
			}
		}

		public static bool QuitRequested { get; private set; }

		/// <summary>
		/// Installs the headless platform services, device info and system resources. The calling
		/// thread is the main thread until some other thread pumps the queue.
		/// </summary>
		public static void Init(Android.Content.Context activity, Android.OS.Bundle bundle)
		{
			queue.MainThreadId = Environment.CurrentManagedThreadId;
			if (IsInitialized)
				return;
			Device.PlatformServices = new HeadlessPlatformServices(queue);
			Device.Info = new HeadlessDeviceInfo();
			Device.SetIdiom(TargetIdiom.Phone);
			DependencyService.Register<Xamarin.Forms.Internals.ISystemResourcesProvider, HeadlessResourcesProvider>();
			queue.BeforeEachPass = onPumpPass;
			IsInitialized = true;
		}

		public static bool RunUntil(Func<bool> condition, TimeSpan timeout) => queue.RunUntil(condition, timeout);

		static void onPumpPass()
		{
			var application = Application.Current;
			if (application != platformApplication)
			{
				platform?.Detach();
				platformApplication = application;
				platform = application == null ? null : new HeadlessPlatform(queue, application);
			}
			platform?.Pass();
		}

		internal static void RecordOpenedUri(Uri uri)
		{
			lock (openedUris)
				openedUris.Add(uri);
		}

		internal static void RecordQuit() => QuitRequested = true;
	}
}
