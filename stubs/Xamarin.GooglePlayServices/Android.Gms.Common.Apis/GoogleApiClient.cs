// Stand-in for Android.Gms.Common.Apis.GoogleApiClient (Google Play services), which the app imports
// statically and uses nothing of.
using Android.Runtime;

namespace Android.Gms.Common.Apis
{
	[Register ("com/google/android/gms/common/api/GoogleApiClient", DoNotGenerateAcw = true)]
	public abstract class GoogleApiClient : Java.Lang.Object
	{
	}
}
