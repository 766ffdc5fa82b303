// Stand-in for Android.Content.ComponentName (Mono.Android): the class an intent names.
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
			Type = AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (cls)).FirstOrDefault (t => t != null);
		}

		public string PackageName { get; }

		public string ClassName { get; }

		internal Type Type { get; }
	}
}
