// Stand-in for Android.Views.ViewPropertyAnimator (Mono.Android): animates view properties. Nothing
// draws, so Start sets the end values at once and runs the end action.
using Android.Animation;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/ViewPropertyAnimator", DoNotGenerateAcw = true)]
	public class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		readonly List<Action<View>> changes = new ();
		Action endAction;
		Action startAction;
		Animator.IAnimatorListener listener;

		internal ViewPropertyAnimator (View view)
		{
			this.view = view;
		}

		ViewPropertyAnimator Change (Action<View> change)
		{
			changes.Add (change);
			return this;
		}

		public ViewPropertyAnimator Alpha (float value) => Change (v => v.Alpha = value);

		public ViewPropertyAnimator TranslationX (float value) => Change (v => v.TranslationX = value);

		public ViewPropertyAnimator TranslationY (float value) => Change (v => v.TranslationY = value);

		public ViewPropertyAnimator TranslationYBy (float value) => Change (v => v.TranslationY += value);

		public ViewPropertyAnimator Rotation (float value) => Change (v => v.Rotation = value);

		public ViewPropertyAnimator RotationBy (float value) => Change (v => v.Rotation += value);

		public ViewPropertyAnimator ScaleX (float value) => Change (v => v.ScaleX = value);

		public ViewPropertyAnimator ScaleY (float value) => Change (v => v.ScaleY = value);

		public ViewPropertyAnimator X (float value) => Change (v => v.SetX (value));

		public ViewPropertyAnimator Y (float value) => Change (v => v.SetY (value));

		public ViewPropertyAnimator SetDuration (long duration) => this;

		public ViewPropertyAnimator SetStartDelay (long delay) => this;

		public ViewPropertyAnimator SetInterpolator (Android.Animation.ITimeInterpolator interpolator) => this;

		public ViewPropertyAnimator SetListener (Animator.IAnimatorListener listener) { this.listener = listener; return this; }

		public ViewPropertyAnimator WithEndAction (Action action) { endAction = action; return this; }

		public ViewPropertyAnimator WithEndAction (Java.Lang.IRunnable runnable) { endAction = runnable.Run; return this; }

		public ViewPropertyAnimator WithStartAction (Action action) { startAction = action; return this; }

		/// <summary>
		/// Unlike Android, which starts the animation on its own at the next frame and moves the
		/// values over the duration, this stub applies the queued changes only when Start is
		/// called, all at once, and the listener gets null instead of an Animator.
		/// </summary>
		public void Start ()
		{
			startAction?.Invoke ();
			listener?.OnAnimationStart (null);
			foreach (var change in changes)
				change (view);
			changes.Clear ();
			listener?.OnAnimationEnd (null);
			endAction?.Invoke ();
		}

		public void Cancel () => changes.Clear ();
	}
}
