// Stand-in for Android.App.StartCommandFlags (Mono.Android).
namespace Android.App
{
	[Flags]
	public enum StartCommandFlags
	{
		Redelivery = 1,
		Retry = 2,
	}
}
