// Stand-in for Android.Views.Animations.IInterpolator (Mono.Android).
using Android.Animation;
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register ("android/view/animation/Interpolator", "", "Android.Views.Animations.IInterpolatorInvoker")]
	public interface IInterpolator : ITimeInterpolator
	{
	}
}
