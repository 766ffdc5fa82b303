// Stand-in for Android.Manifest (Mono.Android): the names of android's permissions that callers ask for.
namespace Android
{
	public sealed partial class Manifest
	{
		public static class Permission
		{
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
		}
	}
}
