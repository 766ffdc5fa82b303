// Stand-in for Android.Views.Animations.RotateAnimation (Mono.Android): turns a view from one angle
// to another.
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register ("android/view/animation/RotateAnimation", DoNotGenerateAcw = true)]
	public class RotateAnimation : Animation
	{
		public RotateAnimation (float fromDegrees, float toDegrees)
		{
			FromDegrees = fromDegrees;
			ToDegrees = toDegrees;
		}

		/// <summary>
		/// The pivot arguments are ignored; Android turns the view about that pivot.
		/// </summary>
		public RotateAnimation (float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue)
			: this (fromDegrees, toDegrees) { }

		public float FromDegrees { get; }

		public float ToDegrees { get; }

		protected override void ApplyTransformation (float interpolatedTime, Transformation t) =>
			t.Matrix.SetRotate (FromDegrees + (ToDegrees - FromDegrees) * interpolatedTime);
	}
}
