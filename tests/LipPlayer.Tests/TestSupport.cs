using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LipPlayer.Tests
{
    /// <summary>
    /// Shared test helpers: headless Xamarin.Forms started once, and code run on its main-thread
    /// queue (the queue is pumped on the test's thread, which thereby is the main thread).
    /// </summary>
    static class TestSupport
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Starts headless Forms. 002's assembly is loaded first so DependencyService finds its
        /// [assembly: Dependency] services.
        /// </summary>
        public static void InitForms()
        {
            _ = typeof(Lip.Player.Droid.MainActivity).Assembly;
            Forms.Init(new Android.App.Activity(), null);
        }

        /// <summary>Pumps the main-thread queue until the condition holds; false on timeout.</summary>
        public static bool RunUntil(Func<bool> condition) => Forms.RunUntil(condition, Timeout);

        /// <summary>Starts the work on the main-thread queue and pumps it until the work ends.</summary>
        public static T Run<T>(Func<Task<T>> work)
        {
            InitForms();
            Task<T> task = null;
            Device.BeginInvokeOnMainThread(() => task = work());
            if (!RunUntil(() => task != null && task.IsCompleted))
                throw new TimeoutException("The work did not end on the main-thread queue.");
            return task.GetAwaiter().GetResult();
        }

        public static void Run(Func<Task> work) => Run(async () =>
        {
            await work();
            return true;
        });
    }
}
