// Stand-in for Android.Views.Animations.DecelerateInterpolator (Mono.Android).
using Android.Runtime;

namespace Android.Views.Animations
{
	/// <summary>
	/// Lacks Android's factor constructor, so the curve always uses factor one.
	/// </summary>
	[Register ("android/view/animation/DecelerateInterpolator", DoNotGenerateAcw = true)]
	public class DecelerateInterpolator : BaseInterpolator
	{
		public override float GetInterpolation (float input) => 1f - (1f - input) * (1f - input);
	}
}
