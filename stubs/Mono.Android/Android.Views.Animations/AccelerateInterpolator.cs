// Stand-in for Android.Views.Animations.AccelerateInterpolator (Mono.Android).
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register ("android/view/animation/AccelerateInterpolator", DoNotGenerateAcw = true)]
	public class AccelerateInterpolator : BaseInterpolator
	{
		readonly float factor;

		public AccelerateInterpolator () : this (1f) { }

		public AccelerateInterpolator (float factor)
		{
			this.factor = factor;
		}

		public override float GetInterpolation (float input) => factor == 1f ? input * input : (float) Math.Pow (input, 2 * factor);
	}
}
