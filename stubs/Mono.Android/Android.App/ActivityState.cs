// Part of the Android.App stand-in (Mono.Android): where an activity is in its lifecycle.
namespace Android.App
{
	internal enum ActivityState
	{
		Initialized,
		Created,
		Started,
		Resumed,
		Paused,
		Stopped,
		Destroyed,
	}
}
