// Stands in for SkiaSharp.Views.Forms' SKCanvasView: a view drawn through PaintSurface. Headless, each
// InvalidateSurface (and each new size) queues one paint onto a raster SKSurface of the view's size in
// pixels; if the Skia native library cannot be loaded, nothing is painted.
using System;
using SkiaSharp;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
	public class SKCanvasView : View
	{
		static bool skiaMissing;
		bool paintQueued;

		public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

		protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e) => PaintSurface?.Invoke(this, e);

		public void InvalidateSurface()
		{
			if (paintQueued)
				return;
			paintQueued = true;
			Device.BeginInvokeOnMainThread(paint);
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
			InvalidateSurface();
		}

		void paint()
		{
			paintQueued = false;
			var scale = Device.Info?.ScalingFactor ?? 1;
			var info = new SKImageInfo((int)Math.Round(Width * scale), (int)Math.Round(Height * scale));
			if (skiaMissing || info.Width <= 0 || info.Height <= 0)
				return;
			SKSurface surface;
			try
			{
				surface = SKSurface.Create(info);
			}
			catch (Exception e) when (e is DllNotFoundException || e is TypeInitializationException || e is EntryPointNotFoundException)
			{
				skiaMissing = true;
				return;
			}
			using (surface)
				OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
		}
	}

	public class SKPaintSurfaceEventArgs : EventArgs
	{
		public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
		{
			Surface = surface;
			Info = info;
		}

		public SKSurface Surface { get; }

		public SKImageInfo Info { get; }
	}

	public static class Extensions
	{
		public static SKColor ToSKColor(this Color color) =>
			new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
	}
}
