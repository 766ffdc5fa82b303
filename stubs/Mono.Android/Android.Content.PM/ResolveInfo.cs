// Stand-in for Android.Content.PM.ResolveInfo (Mono.Android).
using Android.Runtime;

namespace Android.Content.PM
{
	/// <summary>
	/// This stub has no members. Android's ResolveInfo carries the matched ActivityInfo, its
	/// priority and more.
	/// </summary>
	[Register ("android/content/pm/ResolveInfo", DoNotGenerateAcw = true)]
	public class ResolveInfo : Java.Lang.Object
	{
	}
}
