// Stands in for Mono.Android's Android.Hardware: the phone's sensors (none unless a test adds one)
// and its displays (the built-in one; a test may plug in more).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Views;

namespace Android.Hardware
{
	public enum SensorType
	{
		Accelerometer = 1,
		Gyroscope = 4,
	}

	public enum SensorStatus
	{
		Unreliable = 0,
		AccuracyLow = 1,
		AccuracyMedium = 2,
		AccuracyHigh = 3,
	}

	public sealed class Sensor : Java.Lang.Object
	{
		public Sensor (SensorType type)
		{
			Type = type;
		}

		public SensorType Type { get; }
	}

	public class SensorEvent : Java.Lang.Object
	{
	}

	[Register ("android/hardware/SensorEventListener", "", "Android.Hardware.ISensorEventListenerInvoker")]
	public interface ISensorEventListener : IJavaObject
	{
		void OnAccuracyChanged (Sensor sensor, [GeneratedEnum] SensorStatus accuracy);

		void OnSensorChanged (SensorEvent e);
	}

	public class SensorManager : Java.Lang.Object
	{
		/// <summary>The sensors the phone has; none unless a test adds one.</summary>
		public IList<Sensor> Sensors { get; } = new List<Sensor> ();

		public Sensor GetDefaultSensor (SensorType type)
		{
			lock (Sensors)
				return Sensors.FirstOrDefault (s => s.Type == type);
		}
	}
}

namespace Android.Hardware.Display
{
	public class DisplayManager : Java.Lang.Object
	{
		readonly List<Android.Views.Display> displays = new List<Android.Views.Display> { Android.Views.Display.Default };

		public Android.Views.Display[] GetDisplays ()
		{
			lock (displays)
				return displays.ToArray ();
		}

		/// <summary>
		/// Plugs in an external display, as a cable or a cast would; a test does this. The id is the
		/// next free one.
		/// </summary>
		public Android.Views.Display Connect (string name, string uniqueId, DisplayFlags flags, int modeCount = 1)
		{
			lock (displays) {
				var display = new Android.Views.Display (displays.Max (d => d.DisplayId) + 1, name, uniqueId, flags, modeCount, 1920, 1080, 1.0f);
				displays.Add (display);
				return display;
			}
		}

		public void Disconnect (Android.Views.Display display)
		{
			lock (displays)
				if (display.DisplayId != 0 && displays.Remove (display))
					display.IsValid = false;
		}
	}
}
