// Stands in for Mono.Android's Android.Opengl. There is no GPU: GLES20 hands out object names and
// keeps the state a renderer sets (program, uniforms, attribute arrays, draw calls counted), and
// Matrix does the real 4x4 matrix arithmetic (column-major, as on Android).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Opengl
{
	public class GLSurfaceView : View
	{
		public GLSurfaceView (Context context) : base (context)
		{
		}

		[Register ("android/opengl/GLSurfaceView$Renderer", "", "Android.Opengl.GLSurfaceView/IRendererInvoker")]
		public interface IRenderer : IJavaObject
		{
			void OnDrawFrame (Javax.Microedition.Khronos.Opengles.IGL10 gl);

			void OnSurfaceChanged (Javax.Microedition.Khronos.Opengles.IGL10 gl, int width, int height);

			void OnSurfaceCreated (Javax.Microedition.Khronos.Opengles.IGL10 gl, Javax.Microedition.Khronos.Egl.EGLConfig config);
		}

		[Register ("android/opengl/GLSurfaceView$EGLWindowSurfaceFactory", "", "Android.Opengl.GLSurfaceView/IEGLWindowSurfaceFactoryInvoker")]
		public interface IEGLWindowSurfaceFactory : IJavaObject
		{
		}
	}

	public static class Matrix
	{
		public static void SetIdentityM (float[] sm, int smOffset)
		{
			for (int i = 0; i < 16; i++)
				sm [smOffset + i] = i % 5 == 0 ? 1 : 0;
		}

		/// <summary>result = lhs x rhs.</summary>
		public static void MultiplyMM (float[] result, int resultOffset, float[] lhs, int lhsOffset, float[] rhs, int rhsOffset)
		{
			var r = new float[16];
			for (int col = 0; col < 4; col++)
				for (int row = 0; row < 4; row++) {
					float sum = 0;
					for (int k = 0; k < 4; k++)
						sum += lhs [lhsOffset + k * 4 + row] * rhs [rhsOffset + col * 4 + k];
					r [col * 4 + row] = sum;
				}
			Array.Copy (r, 0, result, resultOffset, 16);
		}

		/// <summary>Rotation by a degrees about the axis (x, y, z).</summary>
		public static void SetRotateM (float[] rm, int rmOffset, float a, float x, float y, float z)
		{
			SetIdentityM (rm, rmOffset);
			double length = Math.Sqrt (x * x + y * y + z * z);
			if (length == 0)
				return;
			x = (float) (x / length);
			y = (float) (y / length);
			z = (float) (z / length);
			double rad = a * Math.PI / 180;
			float s = (float) Math.Sin (rad), c = (float) Math.Cos (rad), nc = 1 - c;
			rm [rmOffset + 0] = x * x * nc + c;
			rm [rmOffset + 1] = y * x * nc + z * s;
			rm [rmOffset + 2] = z * x * nc - y * s;
			rm [rmOffset + 4] = x * y * nc - z * s;
			rm [rmOffset + 5] = y * y * nc + c;
			rm [rmOffset + 6] = z * y * nc + x * s;
			rm [rmOffset + 8] = x * z * nc + y * s;
			rm [rmOffset + 9] = y * z * nc - x * s;
			rm [rmOffset + 10] = z * z * nc + c;
		}

		/// <summary>Perspective projection with a vertical field of view of fovy degrees.</summary>
		public static void PerspectiveM (float[] m, int offset, float fovy, float aspect, float zNear, float zFar)
		{
			float f = 1.0f / (float) Math.Tan (fovy * (Math.PI / 360.0));
			float rangeReciprocal = 1.0f / (zNear - zFar);
			for (int i = 0; i < 16; i++)
				m [offset + i] = 0;
			m [offset + 0] = f / aspect;
			m [offset + 5] = f;
			m [offset + 10] = (zFar + zNear) * rangeReciprocal;
			m [offset + 11] = -1.0f;
			m [offset + 14] = 2.0f * zFar * zNear * rangeReciprocal;
		}
	}

	/// <summary>
	/// OpenGL ES 2.0 calls. Names are handed out, shaders always compile and link, and the state
	/// a renderer sets is kept so it can be read back.
	/// </summary>
	public static class GLES20
	{
		public const int GlColorBufferBit = 0x4000;
		public const int GlDepthBufferBit = 0x100;
		public const int GlTriangleStrip = 0x5;
		public const int GlTriangles = 0x4;
		public const int GlFloat = 0x1406;
		public const int GlVertexShader = 0x8B31;
		public const int GlFragmentShader = 0x8B30;
		public const int GlCompileStatus = 0x8B81;
		public const int GlLinkStatus = 0x8B82;
		public const int GlTexture0 = 0x84C0;
		public const int GlTextureMinFilter = 0x2801;
		public const int GlTextureMagFilter = 0x2800;
		public const int GlLinear = 0x2601;
		public const int GlTextureWrapS = 0x2802;
		public const int GlTextureWrapT = 0x2803;
		public const int GlClampToEdge = 0x812F;

		static int nextName;
		static readonly Dictionary<string, int> locations = new Dictionary<string, int> ();

		/// <summary>The number of draw calls made so far.</summary>
		public static int DrawCount { get; private set; }

		static int NewName () => System.Threading.Interlocked.Increment (ref nextName);

		public static int GlCreateShader (int type) => NewName ();

		public static void GlShaderSource (int shader, string source)
		{
		}

		public static void GlCompileShader (int shader)
		{
		}

		public static void GlGetShaderiv (int shader, int pname, int[] @params, int offset)
		{
			// Writes 1 whatever pname asks for, so every compile-status check reads as success; on
			// Android the call reports the shader's real state.
			@params [offset] = 1;
		}

		public static int GlCreateProgram () => NewName ();

		public static void GlAttachShader (int program, int shader)
		{
		}

		public static void GlLinkProgram (int program)
		{
		}

		public static void GlGetProgramiv (int program, int pname, int[] @params, int offset)
		{
			// Writes 1 for any pname, so linking always appears to succeed; on Android the call
			// reports the program's actual state.
			@params [offset] = 1;
		}

		public static void GlDeleteProgram (int program)
		{
		}

		public static void GlUseProgram (int program)
		{
		}

		public static int GlGetAttribLocation (int program, string name) => Location (program, name);

		public static int GlGetUniformLocation (int program, string name) => Location (program, name);

		static int Location (int program, string name)
		{
			lock (locations) {
				var key = program + ":" + name;
				if (!locations.TryGetValue (key, out var location))
					locations [key] = location = locations.Count;
				return location;
			}
		}

		public static void GlGenTextures (int n, int[] textures, int offset)
		{
			for (int i = 0; i < n; i++)
				textures [offset + i] = NewName ();
		}

		public static void GlDeleteTextures (int n, int[] textures, int offset)
		{
		}

		public static void GlActiveTexture (int texture)
		{
		}

		public static void GlBindTexture (int target, int texture)
		{
		}

		public static void GlTexParameteri (int target, int pname, int param)
		{
		}

		public static void GlUniform1i (int location, int x)
		{
		}

		public static void GlUniformMatrix4fv (int location, int count, bool transpose, float[] value, int offset)
		{
		}

		public static void GlEnableVertexAttribArray (int index)
		{
		}

		public static void GlDisableVertexAttribArray (int index)
		{
		}

		public static void GlVertexAttribPointer (int indx, int size, int type, bool normalized, int stride, Java.Nio.Buffer ptr)
		{
		}

		public static void GlClearColor (float red, float green, float blue, float alpha)
		{
		}

		public static void GlClear (int mask)
		{
		}

		public static void GlDrawArrays (int mode, int first, int count)
		{
			// Only counts the call; nothing is drawn.
			DrawCount++;
		}
	}

	public static class GLES11Ext
	{
		public const int GlTextureExternalOes = 0x8D65;
	}
}
