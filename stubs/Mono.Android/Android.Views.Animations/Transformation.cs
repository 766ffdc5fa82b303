// Stand-in for Android.Views.Animations.Transformation (Mono.Android).
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register ("android/view/animation/Transformation", DoNotGenerateAcw = true)]
	public class Transformation : Java.Lang.Object
	{
		public float Alpha { get; set; } = 1f;

		public Android.Graphics.Matrix Matrix { get; } = new Android.Graphics.Matrix ();
	}
}
