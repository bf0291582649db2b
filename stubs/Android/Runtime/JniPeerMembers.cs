// Stands in for Java.Interop's JniPeerMembers and its companions (the member access that
// generated Xamarin.Android bindings call). No Java runs here: creating an instance hands out a
// handle, method calls return default values, and instance fields are kept per object in memory.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }
	}

	public enum JniObjectReferenceType
	{
		Invalid,
		Local,
		Global,
		WeakGlobal,
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Local)
		{
			Handle = handle;
			Type = handle == IntPtr.Zero ? JniObjectReferenceType.Invalid : type;
		}

		public IntPtr Handle { get; }

		public JniObjectReferenceType Type { get; }
	}

	public struct JniArgumentValue
	{
		readonly long j;
		readonly double d;

		public JniArgumentValue (IntPtr value) { j = value.ToInt64 (); d = 0; }
		public JniArgumentValue (bool value) { j = value ? 1 : 0; d = 0; }
		public JniArgumentValue (int value) { j = value; d = 0; }
		public JniArgumentValue (long value) { j = value; d = 0; }
		public JniArgumentValue (float value) { j = 0; d = value; }
		public JniArgumentValue (double value) { j = 0; d = value; }
	}

	/// <summary>A Java class; its reference is a stable handle per class name.</summary>
	public sealed class JniType
	{
		internal JniType (string name)
		{
			Name = name;
			PeerReference = new JniObjectReference (JniHandles.Named ("class:" + name), JniObjectReferenceType.Global);
		}

		public string Name { get; }

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods ();
			StaticMethods = new JniStaticMethods ();
			InstanceFields = new JniInstanceFields ();
		}

		public string JniPeerTypeName { get; }

		public Type ManagedPeerType { get; }

		public JniType JniPeerType { get; }

		public JniInstanceMethods InstanceMethods { get; }

		public JniStaticMethods StaticMethods { get; }

		public JniInstanceFields InstanceFields { get; }

		public sealed unsafe class JniInstanceMethods
		{
			internal JniInstanceMethods () { }

			/// <summary>
			/// The constructor signature, declaring type and parameters are all ignored. Each call
			/// hands out a fresh handle and no constructor runs, whereas Java.Interop creates the
			/// Java object through JNI.
			/// </summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (JniHandles.NewHandle ());
			}

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

			public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

			public double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
		}

		public sealed unsafe class JniStaticMethods
		{
			internal JniStaticMethods () { }

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
			{
			}

			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => default;

			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => default;

			public double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters) => default;

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => default;
		}

		/// <summary>Instance fields live here, per object, keyed by "name.signature".</summary>
		public sealed class JniInstanceFields
		{
			static readonly ConditionalWeakTable<IJavaPeerable, Dictionary<string, object>> store = new ConditionalWeakTable<IJavaPeerable, Dictionary<string, object>> ();

			internal JniInstanceFields () { }

			static T Get<T> (string encodedMember, IJavaPeerable self)
			{
				var fields = store.GetOrCreateValue (self);
				// A member that was never set reads as default(T). No field is declared on any
				// class, so any name is accepted. A value set as one type and read as another
				// fails the unboxing cast with InvalidCastException; Java.Interop instead resolves
				// the field by name and signature on the Java class.
				lock (fields)
					return fields.TryGetValue (encodedMember, out var value) ? (T) value : default;
			}

			static void Set (string encodedMember, IJavaPeerable self, object value)
			{
				var fields = store.GetOrCreateValue (self);
				lock (fields)
					fields [encodedMember] = value;
			}

			public int GetInt32Value (string encodedMember, IJavaPeerable self) => Get<int> (encodedMember, self);

			public float GetSingleValue (string encodedMember, IJavaPeerable self) => Get<float> (encodedMember, self);

			public double GetDoubleValue (string encodedMember, IJavaPeerable self) => Get<double> (encodedMember, self);

			/// <summary>A new local reference to the object the field holds.</summary>
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self)
			{
				var value = Get<object> (encodedMember, self);
				if (value is Android.Runtime.IJavaObject peer)
					return new JniObjectReference (peer.Handle);
				return new JniObjectReference (JniHandles.NewValue (value));
			}

			public void SetValue (string encodedMember, IJavaPeerable self, int value) => Set (encodedMember, self, value);

			public void SetValue (string encodedMember, IJavaPeerable self, float value) => Set (encodedMember, self, value);

			public void SetValue (string encodedMember, IJavaPeerable self, double value) => Set (encodedMember, self, value);

			/// <summary>
			/// Stores the object the handle resolves to, not the handle itself. The field therefore
			/// keeps its string or array after a later DeleteLocalRef of that handle. A zero or
			/// unknown handle stores null.
			/// </summary>
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => Set (encodedMember, self, JniHandles.Resolve (value.Handle));
		}
	}

	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
				impl.Dispose ();
			}
		}
	}
}
