/*
 * Hands the type manager empty package and converter lists, and resolves a Java type name to a
 * managed Type through a mapping table.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new Converter<string, Type>[]{
					}
				);
		}

		[UnconditionalSuppressMessage ("Trimming", "IL2057", Justification = "The code paths with unknown Types can't be reached when using Xamarin.Android MonoVM managed Type registration/lookup")]
		static Type? Lookup (string[] mappings, string javaType)
		{
			string? managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no mapping yields null before any type lookup is tried.
			if (managedType == null)
				return null;
			// Type.GetType also returns null when the mapped name matches no loadable type.
			return Type.GetType (managedType);
		}
	}
}
