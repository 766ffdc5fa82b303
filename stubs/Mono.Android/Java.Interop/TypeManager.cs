// Stand-in for Java.Interop.TypeManager (Mono.Android): the runtime's map from Java package and
// class names to managed types, which each binding assembly feeds at start.
using System.Collections.Concurrent;

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly ConcurrentDictionary<string, Converter<string, Type> []> packageLookups = new ();

		/// <summary>Keeps, for each Java package prefix, the lookups that map its class names to types.</summary>
		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			if (packages.Length != lookups.Length)
				throw new ArgumentException ("Each package needs one lookup.", nameof (lookups));
			for (int i = 0; i < packages.Length; i++)
				packageLookups.AddOrUpdate (packages [i], new [] { lookups [i] }, (_, had) => had.Append (lookups [i]).ToArray ());
		}

		/// <summary>The managed type name that a "javaType:managedType" entry of the mappings gives, or null.</summary>
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			var prefix = javaType + ":";
			var entry = mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal));
			return entry?.Substring (prefix.Length);
		}
	}
}
