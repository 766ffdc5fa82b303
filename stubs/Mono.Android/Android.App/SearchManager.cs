// Stand-in for Android.App.SearchManager (Mono.Android): no activity of the stand-in app declares a
// search configuration.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/SearchManager", DoNotGenerateAcw = true)]
	public class SearchManager : Java.Lang.Object
	{
		public const string SuggestColumnText1 = "suggest_text_1";
		public const string SuggestColumnIntentData = "suggest_intent_data";

		public SearchableInfo GetSearchableInfo (ComponentName componentName) => null;

		public static SearchManager FromContext (Context context) => context.GetSystemService (Context.SearchService) as SearchManager ?? new SearchManager ();
	}
}
