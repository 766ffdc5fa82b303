// Stand-in for Android.Widget.ToastLength (Mono.Android).
namespace Android.Widget
{
	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}
}
