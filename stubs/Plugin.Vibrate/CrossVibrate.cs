// Stands in for Xam.Plugins.Vibrate: a phone that can vibrate. Each vibration is recorded (its length,
// 500 ms when none is given) instead of shaking anything.
using System;
using System.Collections.Generic;

namespace Plugin.Vibrate
{
	public static class CrossVibrate
	{
		public static VibrateImplementation Current { get; } = new VibrateImplementation();
	}

	public class VibrateImplementation
	{
		readonly List<TimeSpan> vibrations = new List<TimeSpan>();

		public bool CanVibrate { get; set; } = true;

		public IReadOnlyList<TimeSpan> Vibrations
		{
			get
			{
				lock (vibrations)
					return vibrations.ToArray();
			}
		}

		public void Vibration(TimeSpan? duration = null)
		{
			if (!CanVibrate)
				return;
			lock (vibrations)
				vibrations.Add(duration ?? TimeSpan.FromMilliseconds(500));
		}
	}
}
