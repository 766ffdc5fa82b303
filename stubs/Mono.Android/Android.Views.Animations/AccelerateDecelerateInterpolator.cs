// Stand-in for Android.Views.Animations.AccelerateDecelerateInterpolator (Mono.Android).
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register ("android/view/animation/AccelerateDecelerateInterpolator", DoNotGenerateAcw = true)]
	public class AccelerateDecelerateInterpolator : BaseInterpolator
	{
		public override float GetInterpolation (float input) => (float) (Math.Cos ((input + 1) * Math.PI) / 2.0 + 0.5);
	}
}
