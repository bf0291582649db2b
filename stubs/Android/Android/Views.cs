// Stands in for Mono.Android's Android.Views: views, the window and the displays of a phone.
// Nothing is laid out or drawn; views keep the state the app sets on them. The device has its
// built-in display (id 0, 1080x1920 px at density 3); a test may plug in others through
// Android.Hardware.Display.DisplayManager.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper ()
		{
		}

		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum StatusBarVisibility
	{
		Visible = 0,
	}

	[Flags]
	public enum SystemUiFlags
	{
		Visible = 0,
		HideNavigation = 0x2,
		Fullscreen = 0x4,
		LayoutStable = 0x100,
		LayoutHideNavigation = 0x200,
		LayoutFullscreen = 0x400,
		ImmersiveSticky = 0x1000,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		KeepScreenOn = 0x80,
		Fullscreen = 0x400,
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
		Outside = 4,
	}

	public enum DragAction
	{
		Started = 1,
		Location = 2,
		Drop = 3,
		Ended = 4,
		Entered = 5,
		Exited = 6,
	}

	[Flags]
	public enum DisplayFlags
	{
		None = 0,
		SupportsProtectedBuffers = 1,
		Secure = 2,
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context context)
		{
			Context = context;
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Context Context { get; }

		/// <summary>
		/// Width and Height stay zero unless a subclass sets them, because nothing is laid out in
		/// this stub; on Android the layout pass sets them.
		/// </summary>
		public int Height { get; protected set; }

		public float TranslationY { get; set; }

		public ViewStates Visibility { get; set; }

		public bool HorizontalScrollBarEnabled { get; set; } = true;

		public bool VerticalScrollBarEnabled { get; set; } = true;

		public StatusBarVisibility SystemUiVisibility { get; set; }

		public Drawable Background { get; private set; }

		public event EventHandler<TouchEventArgs> Touch;

		IOnDragListener dragListener;

		/// <summary>
		/// Does nothing in this stub; on Android it marks the view to be redrawn.
		/// </summary>
		public void Invalidate ()
		{
		}

		public void SetBackground (Drawable background)
		{
			Background = background;
		}

		public void SetOnDragListener (IOnDragListener listener)
		{
			dragListener = listener;
		}

		/// <summary>Starts a drag; with no window on show, no drag events follow.</summary>
		public bool StartDragAndDrop (ClipData data, DragShadowBuilder shadowBuilder, Java.Lang.Object myLocalState, int flags)
		{
			// Always true here, even for a view that no window shows; Android returns false for a
			// view that is not attached to a window.
			return true;
		}

		public bool StartDrag (ClipData data, DragShadowBuilder shadowBuilder, Java.Lang.Object myLocalState, int flags)
		{
			return StartDragAndDrop (data, shadowBuilder, myLocalState, flags);
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }

			public MotionEvent Event { get; }
		}

		public class GenericMotionEventArgs : EventArgs
		{
			public GenericMotionEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }

			public MotionEvent Event { get; }
		}

		[Register ("android/view/View$OnDragListener", "", "Android.Views.View/IOnDragListenerInvoker")]
		public interface IOnDragListener : IJavaObject
		{
			bool OnDrag (View v, DragEvent e);
		}

		public class DragShadowBuilder : Java.Lang.Object
		{
			public DragShadowBuilder (View view)
			{
				View = view;
			}

			public View View { get; }

			/// <summary>The shadow is the size of the view, touched at its centre.</summary>
			public virtual void OnProvideShadowMetrics (Point outShadowSize, Point outShadowTouchPoint)
			{
				outShadowSize.X = View?.Width ?? 0;
				outShadowSize.Y = View?.Height ?? 0;
				outShadowTouchPoint.X = outShadowSize.X / 2;
				outShadowTouchPoint.Y = outShadowSize.Y / 2;
			}
		}

		public int Width { get; protected set; }
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public class ViewGroup : View
	{
		public ViewGroup (Context context) : base (context)
		{
		}

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class DragEvent : Java.Lang.Object
	{
		public DragEvent (DragAction action, Java.Lang.Object localState)
		{
			Action = action;
			LocalState = localState;
		}

		public DragAction Action { get; }

		public Java.Lang.Object LocalState { get; }
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed class MotionEvent : Java.Lang.Object
	{
		readonly float x, y;

		internal MotionEvent (MotionEventActions action, float x, float y)
		{
			Action = action;
			this.x = x;
			this.y = y;
		}

		public MotionEventActions Action { get; }

		public float GetX () => x;

		public float GetY () => y;
	}

	[Register ("android/view/Surface", DoNotGenerateAcw = true)]
	public class Surface : Java.Lang.Object
	{
		public Surface (SurfaceTexture surfaceTexture)
		{
			SurfaceTexture = surfaceTexture;
		}

		public SurfaceTexture SurfaceTexture { get; }

		public bool IsValid { get; private set; } = true;

		public void Release ()
		{
			IsValid = false;
		}
	}

	public class TextureView : View
	{
		public TextureView (Context context) : base (context)
		{
		}
	}

	public class WindowManagerLayoutParams : Java.Lang.Object
	{
		public WindowManagerFlags Flags { get; set; }
	}

	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public class Window : Java.Lang.Object
	{
		public Window (Context context)
		{
			Context = context;
			DecorView = new ViewGroup (context);
		}

		public Context Context { get; }

		public View DecorView { get; }

		public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams ();

		public void AddFlags (WindowManagerFlags flags)
		{
			Attributes.Flags |= flags;
		}

		public void ClearFlags (WindowManagerFlags flags)
		{
			Attributes.Flags &= ~flags;
		}
	}

	public interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	[Register ("android/view/Display", DoNotGenerateAcw = true)]
	public class Display : Java.Lang.Object
	{
		/// <summary>The phone's built-in screen.</summary>
		internal static readonly Display Default = new Display (0, "Built-in Screen", "local:0", DisplayFlags.Secure | DisplayFlags.SupportsProtectedBuffers, 1, 1080, 1920, 3.0f);

		readonly Mode[] modes;

		internal Display (int displayId, string name, string uniqueId, DisplayFlags flags, int modeCount, int width, int height, float density)
		{
			DisplayId = displayId;
			Name = name;
			UniqueId = uniqueId;
			Flags = flags;
			Width = width;
			Height = height;
			Density = density;
			modes = new Mode[Math.Max (1, modeCount)];
			for (int i = 0; i < modes.Length; i++)
				modes [i] = new Mode (i + 1, width, height);
		}

		public int DisplayId { get; }

		public string Name { get; }

		internal string UniqueId { get; }

		internal int Width { get; }

		internal int Height { get; }

		internal float Density { get; }

		public DisplayFlags Flags { get; }

		public bool IsValid { get; internal set; } = true;

		/// <summary>
		/// Only these three fields are filled in this stub; Android's Display also fills the rest
		/// of DisplayMetrics, such as DensityDpi and ScaledDensity.
		/// </summary>
		public void GetMetrics (DisplayMetrics outMetrics)
		{
			outMetrics.WidthPixels = Width;
			outMetrics.HeightPixels = Height;
			outMetrics.Density = Density;
		}

		public void GetRealSize (Point outSize)
		{
			outSize.X = Width;
			outSize.Y = Height;
		}

		public Mode[] GetSupportedModes () => (Mode[]) modes.Clone ();

		public override string ToString ()
			=> $"Display id {DisplayId}: DisplayInfo{{\"{Name}\", uniqueId \"{UniqueId}\", app {Width} x {Height}, density {Density}}}, isValid={IsValid}";

		public sealed class Mode : Java.Lang.Object
		{
			internal Mode (int modeId, int width, int height)
			{
				ModeId = modeId;
				PhysicalWidth = width;
				PhysicalHeight = height;
			}

			public int ModeId { get; }

			public int PhysicalWidth { get; }

			public int PhysicalHeight { get; }
		}
	}
}
