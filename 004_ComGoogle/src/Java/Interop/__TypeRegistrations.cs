/*
 * Registers a lookup callback for one Java package, so the type manager can turn a Java class name
 * into a managed type. The callback fills its name table on first use and resolves names through
 * TypeManager.LookupTypeMapping and Type.GetType.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_com_google_common_logging_nano_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new [] {
				"com/google/common/logging/nano",
			}, new [] {
				new Converter<string, Type> (lookup_com_google_common_logging_nano_package),
			});
		}

		static Type Lookup(string[] mappings, string javaType)
		{
			string t  = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no mapping yields null instead of throwing.
			if (t == null)
				return null;
			return Type.GetType (t);
		}

		static Type lookup_com_google_common_logging_nano_package (string klass)
		{
			if (package_com_google_common_logging_nano_mappings == null)
				package_com_google_common_logging_nano_mappings = new string[] {
					"com/google/common/logging/nano/Vr:Com.Google.Common.Logging.Nano.Vr"
				};
			return Lookup (package_com_google_common_logging_nano_mappings, klass);
		}

	}
}
