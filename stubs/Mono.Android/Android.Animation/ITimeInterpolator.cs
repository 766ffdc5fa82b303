// Stand-in for Android.Animation.ITimeInterpolator (Mono.Android).
using Android.Runtime;

namespace Android.Animation
{
	[Register ("android/animation/TimeInterpolator", "", "Android.Animation.ITimeInterpolatorInvoker")]
	public interface ITimeInterpolator : IJavaObject
	{
		float GetInterpolation (float input);
	}
}
