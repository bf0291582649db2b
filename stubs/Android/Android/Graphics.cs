// Stands in for Mono.Android's Android.Graphics: points, colours, bitmaps, drawables and the
// surface texture a video is decoded into. Nothing is drawn.
using System;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
	public class Point : Java.Lang.Object
	{
		public Point ()
		{
		}

		public Point (int x, int y)
		{
			X = x;
			Y = y;
		}

		public int X { get; set; }

		public int Y { get; set; }
	}

	public struct Color
	{
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public static Color Transparent => new Color (0);

		public static implicit operator int (Color color) => color.argb;
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }

		public int Height { get; }
	}

	public static class BitmapFactory
	{
		/// <summary>The app's images are blank placeholders, so every one decodes to a blank bitmap.</summary>
		public static Bitmap DecodeResource (Resources res, int id)
		{
			return new Bitmap (1, 1);
		}
	}

	/// <summary>Receives the frames of a video; a GL texture shows them.</summary>
	[Register ("android/graphics/SurfaceTexture", DoNotGenerateAcw = true)]
	public class SurfaceTexture : Java.Lang.Object
	{
		public SurfaceTexture (int texName)
		{
			TexName = texName;
		}

		public int TexName { get; }

		public int DefaultBufferWidth { get; private set; }

		public int DefaultBufferHeight { get; private set; }

		public void SetDefaultBufferSize (int width, int height)
		{
			DefaultBufferWidth = width;
			DefaultBufferHeight = height;
		}

		/// <summary>Latches the newest frame; no decoder delivers frames here.</summary>
		public void UpdateTexImage ()
		{
		}

		/// <summary>The frame's texture-coordinate transform: the identity, as no frame is cropped.</summary>
		public void GetTransformMatrix (float[] mtx)
		{
			Android.Opengl.Matrix.SetIdentityM (mtx, 0);
		}

		public void Release ()
		{
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
	}

	public class GradientDrawable : Drawable
	{
		public int Color { get; private set; }

		public void SetColor (int argb)
		{
			Color = argb;
		}
	}
}
