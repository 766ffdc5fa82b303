// Stand-in for Android.Animation.ValueAnimator (Mono.Android): animates between values; its update
// listeners hear the last value when it ends.
using Android.Runtime;

namespace Android.Animation
{
	[Register ("android/animation/ValueAnimator", DoNotGenerateAcw = true)]
	public class ValueAnimator : Animator
	{
		object [] values = Array.Empty<object> ();

		public ValueAnimator () { }

		public object AnimatedValue { get; private set; }

		public event EventHandler<AnimatorUpdateEventArgs> Update;

		public static ValueAnimator OfInt (params int [] values) => new ValueAnimator { values = values.Cast<object> ().ToArray () };

		public static ValueAnimator OfFloat (params float [] values) => new ValueAnimator { values = values.Cast<object> ().ToArray () };

		public void SetIntValues (params int [] values) => this.values = values.Cast<object> ().ToArray ();

		public void SetFloatValues (params float [] values) => this.values = values.Cast<object> ().ToArray ();

		/// <summary>
		/// A negative duration is kept here, unlike Android, which throws IllegalArgumentException
		/// for it.
		/// </summary>
		public new ValueAnimator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		protected override void OnEnd ()
		{
			AnimatedValue = values.Length == 0 ? null : values [values.Length - 1];
			Update?.Invoke (this, new AnimatorUpdateEventArgs (this));
			Apply (AnimatedValue);
		}

		internal virtual void Apply (object value) { }

		public class AnimatorUpdateEventArgs : EventArgs
		{
			public AnimatorUpdateEventArgs (ValueAnimator animation) { Animation = animation; }
			public ValueAnimator Animation { get; }
		}
	}
}
