/*
 * Managed static entry points that forward to static Java methods of MathUtil. Two of them take a
 * pair of Matrix3x3d or Vector3d peers and return a double, and one builds a Vector3d from a
 * double. Each packs its arguments into a stack buffer, sending a null reference as IntPtr.Zero.
 * It then calls through the shared _members table using a key made of the method name and its JNI
 * signature. The class is sealed and has only an internal handle constructor, so managed code has
 * no way to create an instance.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Google.VR.Sdk.Base.Testing {
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/testing/MathUtil", DoNotGenerateAcw=true)]
	public sealed class MathUtil : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this type; the static method lookups below resolve through
		/// it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/testing/MathUtil", typeof (MathUtil));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used only to wrap a reference that already exists on the Java side.
		/// </summary>
		internal MathUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.testing']/class[@name='MathUtil']/method[@name='matrixDiffNorm' and count(parameter)=2 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Matrix3x3d'] and parameter[2][@type='com.google.vr.sdk.base.sensors.internal.Matrix3x3d']]"
		[global::Android.Runtime.Register ("matrixDiffNorm", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)D", "")]
		public static unsafe double MatrixDiffNorm (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Matrix3x3d p0, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Matrix3x3d p1)
		{
			const string __id = "matrixDiffNorm.(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument is sent as a Java null (IntPtr.Zero); otherwise the peer's handle is
			// passed without creating a new reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// A double comes back as a primitive, so no reference has to be wrapped or released.
			var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.testing']/class[@name='MathUtil']/method[@name='vectorDiffNorm' and count(parameter)=2 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Vector3d'] and parameter[2][@type='com.google.vr.sdk.base.sensors.internal.Vector3d']]"
		[global::Android.Runtime.Register ("vectorDiffNorm", "(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)D", "")]
		public static unsafe double VectorDiffNorm (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p0, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p1)
		{
			const string __id = "vectorDiffNorm.(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Same null-to-IntPtr.Zero mapping as MatrixDiffNorm, applied to each vector.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.testing']/class[@name='MathUtil']/method[@name='vectorFromScalar' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("vectorFromScalar", "(D)Lcom/google/vr/sdk/base/sensors/internal/Vector3d;", "")]
		public static unsafe global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d VectorFromScalar (double p0)
		{
			const string __id = "vectorFromScalar.(D)Lcom/google/vr/sdk/base/sensors/internal/Vector3d;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The double is passed by value, matching the (D) in the signature.
			__args [0] = new JniArgumentValue (p0);
			// TransferLocalRef hands the returned local reference to the new wrapper, which then
			// owns it.
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			return __rm;
		}
	}
}
