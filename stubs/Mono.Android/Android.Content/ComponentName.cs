// Stand-in for Android.Content.ComponentName (Mono.Android): the class an intent names, by its type's
// name or by the Java name it is registered under.
using System.Reflection;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName (Context pkg, Type cls)
		{
			PackageName = pkg?.PackageName;
			Type = cls;
			ClassName = cls.FullName;
		}

		public ComponentName (string pkg, string cls)
		{
			PackageName = pkg;
			ClassName = cls;
			Type = AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (cls)).FirstOrDefault (t => t != null)
				?? AppDomain.CurrentDomain.GetAssemblies ().SelectMany (TypesOf).FirstOrDefault (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name.Replace ('/', '.') == cls);
		}

		static IEnumerable<Type> TypesOf (Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}

		public string PackageName { get; }

		public string ClassName { get; }

		internal Type Type { get; }
	}
}
