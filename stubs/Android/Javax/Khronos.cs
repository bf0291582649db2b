// Stands in for Mono.Android's Javax.Microedition.Khronos (EGL and GL10 of the GL renderer
// callbacks); they are only handed through, never used.
using Android.Runtime;

namespace Javax.Microedition.Khronos.Egl
{
	[Register ("javax/microedition/khronos/egl/EGLConfig", DoNotGenerateAcw = true)]
	public abstract class EGLConfig : Java.Lang.Object
	{
	}

	[Register ("javax/microedition/khronos/egl/EGLContext", DoNotGenerateAcw = true)]
	public abstract class EGLContext : Java.Lang.Object
	{
	}
}

namespace Javax.Microedition.Khronos.Opengles
{
	[Register ("javax/microedition/khronos/opengles/GL", "", "Javax.Microedition.Khronos.Opengles.IGLInvoker")]
	public interface IGL : IJavaObject
	{
	}

	[Register ("javax/microedition/khronos/opengles/GL10", "", "Javax.Microedition.Khronos.Opengles.IGL10Invoker")]
	public interface IGL10 : IGL
	{
	}
}
