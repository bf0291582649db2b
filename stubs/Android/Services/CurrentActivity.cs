// Stands in for the Plugin.CurrentActivity package: it follows the application's activities
// through their lifecycle callbacks and reports the one in front (null once it is destroyed).
using Android.App;
using Android.Content;
using Android.OS;

namespace Plugin.CurrentActivity
{
	public interface ICurrentActivity
	{
		Activity Activity { get; set; }

		Context AppContext { get; }

		void Init (Activity activity, Bundle bundle);
	}

	public static class CrossCurrentActivity
	{
		public static ICurrentActivity Current { get; } = new CurrentActivityImplementation ();
	}

	class CurrentActivityImplementation : Java.Lang.Object, ICurrentActivity, Application.IActivityLifecycleCallbacks
	{
		bool registered;

		public Activity Activity { get; set; }

		public Context AppContext => Application.Context;

		public void Init (Activity activity, Bundle bundle)
		{
			if (!registered) {
				registered = true;
				activity.Application.RegisterActivityLifecycleCallbacks (this);
			}
			Activity = activity;
		}

		public void OnActivityCreated (Activity activity, Bundle savedInstanceState) => Activity = activity;

		public void OnActivityStarted (Activity activity) => Activity = activity;

		public void OnActivityResumed (Activity activity) => Activity = activity;

		public void OnActivityPaused (Activity activity) => Activity = activity;

		public void OnActivityStopped (Activity activity)
		{
		}

		public void OnActivityDestroyed (Activity activity)
		{
			if (Activity == activity)
				Activity = null;
		}
	}
}
