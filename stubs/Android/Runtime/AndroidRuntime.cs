// Stands in for Mono.Android's Android.Runtime namespace: the attributes, handle types and JNI
// helpers that generated bindings call. There is no Java VM: JNIEnv keeps strings, arrays and maps
// "on the Java side" in an in-memory table (Java.Interop.JniHandles), method calls do nothing and
// return default values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }

		public string Signature { get; set; }

		public string Connector { get; set; }

		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }

		public bool Conditional { get; set; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public struct JValue
	{
		readonly long j;

		public JValue (IntPtr value) { j = value.ToInt64 (); }
		public JValue (int value) { j = value; }
		public JValue (long value) { j = value; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public static class JNIEnv
	{
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return JniHandles.Named ("method:" + JniHandles.NameOf (kls) + "." + name + signature);
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			var peer = JniHandles.Resolve (jobject);
			return peer == null ? IntPtr.Zero : JniHandles.Named ("class:" + GetJniName (peer.GetType ()));
		}

		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;

		public static void DeleteGlobalRef (IntPtr jobject)
		{
		}

		/// <summary>Frees a string, array or map handed across; peers stay with their object.</summary>
		public static void DeleteLocalRef (IntPtr jobject)
		{
			if (!(JniHandles.Resolve (jobject) is IJavaObject))
				JniHandles.DeleteValue (jobject);
		}

		/// <summary>
		/// As in JNI, null is an instance of every class; otherwise the object's type, a base type
		/// or an interface must be registered under the class's name.
		/// </summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			if (obj == IntPtr.Zero)
				return true;
			var peer = JniHandles.Resolve (obj);
			var name = JniHandles.NameOf (clazz);
			if (peer == null || name == null || !name.StartsWith ("class:"))
				return false;
			name = name.Substring ("class:".Length);
			var type = peer.GetType ();
			return type.GetInterfaces ().Concat (Ancestors (type))
				.Any (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
		}

		static IEnumerable<Type> Ancestors (Type type)
		{
			for (; type != null; type = type.BaseType)
				yield return type;
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			var peer = JniHandles.Resolve (jobject);
			return peer == null ? null : GetJniName (peer.GetType ()).Replace ('/', '.');
		}

		/// <summary>The Java name a type is registered under, else one made from its full name.</summary>
		public static string GetJniName (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null)
				return register.Name;
			return (type.Namespace ?? "").ToLowerInvariant ().Replace ('.', '/') + "/" + type.Name;
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod)
		{
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			return IntPtr.Zero;
		}

		public static IntPtr StartCreateInstance (string jniClassName, string signature)
		{
			return JniHandles.NewHandle ();
		}

		public static void FinishCreateInstance (IntPtr instance, string signature)
		{
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = JniHandles.Resolve (value) as string;
			if (transfer != JniHandleOwnership.DoNotTransfer)
				DeleteLocalRef (value);
			return text;
		}

		public static IntPtr NewString (string text)
		{
			return JniHandles.NewValue (text);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		/// <summary>A managed copy of the array behind the handle.</summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var array = JniHandles.Resolve (array_ptr) as Array;
			if (transfer != JniHandleOwnership.DoNotTransfer)
				DeleteLocalRef (array_ptr);
			if (array == null)
				return null;
			var copy = Array.CreateInstance (element_type, array.Length);
			Array.Copy (array, copy, array.Length);
			return copy;
		}

		public static IntPtr NewArray<T> (T[] array)
		{
			return array == null ? IntPtr.Zero : JniHandles.NewValue (array.Clone ());
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			if (JniHandles.Resolve (src) is T[] array)
				Array.Copy (array, dest, Math.Min (array.Length, dest.Length));
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			if (JniHandles.Resolve (dest) is T[] array)
				Array.Copy (src, array, Math.Min (array.Length, src.Length));
		}
	}

	/// <summary>Java arrays held in the handle table, seen as fixed-size lists.</summary>
	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var array = JniHandles.Resolve (handle) as T[];
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JNIEnv.DeleteLocalRef (handle);
			return array;
		}

		public static IntPtr ToLocalJniHandle (IList<T> value)
		{
			return value == null ? IntPtr.Zero : JniHandles.NewValue (value.ToArray ());
		}
	}

	/// <summary>java.util.Map values held in the handle table.</summary>
	public static class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var map = JniHandles.Resolve (handle) as IDictionary<K, V>;
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JNIEnv.DeleteLocalRef (handle);
			return map;
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> value)
		{
			return value == null ? IntPtr.Zero : JniHandles.NewValue (new Dictionary<K, V> (value));
		}
	}

	/// <summary>Maps Java type names to managed type names for the packages that register here.</summary>
	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
		}

		/// <summary>Each mapping reads "java/type:Managed.Type".</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			var prefix = javaType + ":";
			return mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}
	}
}
