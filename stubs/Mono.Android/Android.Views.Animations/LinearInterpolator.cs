// Stand-in for Android.Views.Animations.LinearInterpolator (Mono.Android).
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register ("android/view/animation/LinearInterpolator", DoNotGenerateAcw = true)]
	public class LinearInterpolator : BaseInterpolator
	{
		public override float GetInterpolation (float input) => input;
	}
}
