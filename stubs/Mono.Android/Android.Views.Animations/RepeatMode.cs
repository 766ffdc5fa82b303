// Stand-in for Android.Views.Animations.RepeatMode (Mono.Android).
namespace Android.Views.Animations
{
	public enum RepeatMode
	{
		Restart = 1,
		Reverse = 2,
	}
}
