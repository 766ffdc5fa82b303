// Stand-in for Android.App.Result (Mono.Android): an activity's result code.
namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
		FirstUser = 1,
	}
}
