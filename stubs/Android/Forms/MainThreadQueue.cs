// Stands in for the Android main looper that Xamarin.Forms.Platform.Android posts to: a queue of
// actions and timers that run only while some thread pumps it (Forms.RunUntil). The pumping thread is
// the main thread, and while it pumps, the queue is its SynchronizationContext, so awaits in code run
// from the queue resume on the queue. An exception thrown by a queued action leaves RunUntil, as an
// unhandled exception on the Android main thread ends the app.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Xamarin.Forms
{
	sealed class MainThreadQueue : SynchronizationContext
	{
		readonly object gate = new object();
		readonly Queue<Action> actions = new Queue<Action>();
		readonly List<(TimeSpan Due, TimeSpan Interval, Func<bool> Callback)> timers = new List<(TimeSpan, TimeSpan, Func<bool>)>();
		readonly Stopwatch clock = Stopwatch.StartNew();

		public int MainThreadId { get; set; } = Environment.CurrentManagedThreadId;

		public bool IsMainThread => Environment.CurrentManagedThreadId == MainThreadId;

		/// <summary>Called at the start of every pump pass; the headless platform uses it to notice a new Application.</summary>
		public Action BeforeEachPass { get; set; }

		public void Enqueue(Action action)
		{
			lock (gate)
			{
				actions.Enqueue(action);
				Monitor.PulseAll(gate);
			}
		}

		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			lock (gate)
			{
				addTimer(clock.Elapsed + interval, interval, callback);
				Monitor.PulseAll(gate);
			}
		}

		void addTimer(TimeSpan due, TimeSpan interval, Func<bool> callback)
		{
			var index = timers.FindIndex(t => t.Due > due);
			timers.Insert(index < 0 ? timers.Count : index, (due, interval, callback));
		}

		public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

		public override void Send(SendOrPostCallback d, object state)
		{
			if (IsMainThread)
			{
				d(state);
				return;
			}
			using (var done = new ManualResetEventSlim())
			{
				Exception error = null;
				Enqueue(() =>
				{
					try { d(state); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
				if (error != null)
					throw error;
			}
		}

		public override SynchronizationContext CreateCopy() => this;

		public bool RunUntil(Func<bool> condition, TimeSpan timeout)
		{
			var previous = Current;
			SetSynchronizationContext(this);
			MainThreadId = Environment.CurrentManagedThreadId;
			var deadline = clock.Elapsed + timeout;
			try
			{
				while (true)
				{
					BeforeEachPass?.Invoke();
					if (condition())
						return true;
					Action next = null;
					lock (gate)
					{
						var now = clock.Elapsed;
						if (timers.Count > 0 && timers[0].Due <= now)
						{
							var timer = timers[0];
							timers.RemoveAt(0);
							next = () =>
							{
								if (timer.Callback())
								{
									lock (gate)
										addTimer(clock.Elapsed + timer.Interval, timer.Interval, timer.Callback);
								}
							};
						}
						else if (actions.Count > 0)
						{
							next = actions.Dequeue();
						}
						else
						{
							if (now >= deadline)
								return condition();
							var wait = deadline - now;
							if (timers.Count > 0 && timers[0].Due - now < wait)
								wait = timers[0].Due - now;
							Monitor.Wait(gate, wait);
						}
					}
					next?.Invoke();
				}
			}
			finally
			{
				SetSynchronizationContext(previous);
			}
		}
	}
}
