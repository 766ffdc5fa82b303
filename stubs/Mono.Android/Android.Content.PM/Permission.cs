// Stand-in for Android.Content.PM.Permission (Mono.Android): whether a permission is granted, with
// android's values (PERMISSION_GRANTED 0, PERMISSION_DENIED -1).
namespace Android.Content.PM
{
	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}
}
