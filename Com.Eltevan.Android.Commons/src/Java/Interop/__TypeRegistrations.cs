/*
 * Registers an empty set of Java package-to-type mappings with the runtime's type manager.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[] { 

			},
			new Converter<string, Type> [] {

			}
			);
		}
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			// Returns null when the mappings have no entry for javaType.
			var typeName = TypeManager.LookupTypeMapping (mappings, javaType);
			if (typeName == null)
				return null;
			// Type.GetType also returns null when the name cannot be resolved.
			return Type.GetType (typeName);
		}
	}
}
