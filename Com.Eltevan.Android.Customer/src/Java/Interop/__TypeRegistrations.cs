/*
 * Registers Java package type mappings with TypeManager; both arrays are empty, so
 * RegisterPackages adds no packages or lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
				new string[] {
				},
				new global::System.Converter<string, global::System.Type>[] {
				}
			);
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057", Justification = "https://github.com/xamarin/java.interop/issues/1168.")]
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			// Returns null when no mapping names javaType, or when Type.GetType cannot load the
			// mapped type name.
			string? t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return global::System.Type.GetType (t);
		}
	}
}
