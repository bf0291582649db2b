// Stands in for the Google VR SDK classes that the 004 binding refers to but does not bind:
// Eye, HeadMountedDisplay and GvrViewerParams (com.google.vr.sdk.base). They hold plain values;
// no head tracking or lens distortion happens here.
using System;
using Android.Runtime;

namespace Com.Google.VR.Sdk.Base
{
	/// <summary>One eye's view: its view matrix and field of view.</summary>
	[Register ("com/google/vr/sdk/base/Eye", DoNotGenerateAcw = true)]
	public class Eye : Java.Lang.Object
	{
		readonly float[] eyeView = new float[16];

		public Eye (int type)
		{
			Type = type;
			Android.Opengl.Matrix.SetIdentityM (eyeView, 0);
		}

		protected Eye (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>Eye.Type.Monocular, Left or Right.</summary>
		public int Type { get; }

		/// <summary>The vertical field of view in degrees.</summary>
		public float FieldOfView { get; set; } = 90;

		public float AspectRatio { get; set; } = 1;

		public float[] GetEyeView () => (float[]) eyeView.Clone ();

		public float[] GetPerspective (float zNear, float zFar)
		{
			var perspective = new float[16];
			Android.Opengl.Matrix.PerspectiveM (perspective, 0, FieldOfView, AspectRatio, zNear, zFar);
			return perspective;
		}

		public static class EyeType
		{
			public const int Monocular = 0;
			public const int Left = 1;
			public const int Right = 2;
		}
	}

	[Register ("com/google/vr/sdk/base/HeadMountedDisplay", DoNotGenerateAcw = true)]
	public class HeadMountedDisplay : Java.Lang.Object
	{
		protected HeadMountedDisplay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>The optics of a VR viewer.</summary>
	[Register ("com/google/vr/sdk/base/GvrViewerParams", DoNotGenerateAcw = true)]
	public class GvrViewerParams : Java.Lang.Object
	{
		public GvrViewerParams ()
		{
		}

		protected GvrViewerParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>Distance between the lens centres, in metres.</summary>
		public float InterLensDistance { get; set; }

		/// <summary>A Cardboard v2 viewer, whose lenses sit 64 mm apart.</summary>
		public static GvrViewerParams CardboardV2ViewerParams ()
		{
			return new GvrViewerParams { InterLensDistance = 0.064f };
		}
	}
}
