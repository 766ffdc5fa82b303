// Stand-in for Android.App.SearchableInfo (Mono.Android): the search configuration of an activity.
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/SearchableInfo", DoNotGenerateAcw = true)]
	public sealed class SearchableInfo : Java.Lang.Object
	{
	}
}
