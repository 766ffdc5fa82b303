// Stand-in for Android.Views.Animations.Animation (Mono.Android): a view animation. Nothing draws, so
// a started animation runs to its end at once: ApplyTransformation hears the end time and the
// listeners hear start and end.
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register ("android/view/animation/Animation", DoNotGenerateAcw = true)]
	public abstract class Animation : Java.Lang.Object
	{
		IAnimationListener listener;

		protected Animation () { }

		protected Animation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public long Duration { get; set; }

		public long StartOffset { get; set; }

		public bool FillAfter { get; set; }

		public bool FillBefore { get; set; } = true;

		public bool FillEnabled { get; set; }

		public int RepeatCount { get; set; }

		public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;

		public IInterpolator Interpolator { get; set; }

		public bool HasStarted { get; private set; }

		public bool HasEnded { get; private set; }

		public event EventHandler<AnimationStartEventArgs> AnimationStart;

		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;

		public void SetAnimationListener (IAnimationListener listener) => this.listener = listener;

		/// <summary>
		/// Ignores both arguments and leaves Interpolator as it was; Android loads the interpolator
		/// from the resource.
		/// </summary>
		public void SetInterpolator (Android.Content.Context context, int resID) { }

		public virtual void Initialize (int width, int height, int parentWidth, int parentHeight) { }

		protected virtual void ApplyTransformation (float interpolatedTime, Transformation t) { }

		public virtual bool WillChangeBounds () => true;

		public void Start () => Run ();

		/// <summary>
		/// Unlike Android, cancelling a started animation does not notify the end listeners.
		/// </summary>
		public void Cancel () => HasEnded = true;

		public void Reset ()
		{
			HasStarted = false;
			HasEnded = false;
		}

		internal void Run ()
		{
			HasStarted = true;
			listener?.OnAnimationStart (this);
			AnimationStart?.Invoke (this, new AnimationStartEventArgs (this));
			// RepeatCount and RepeatMode are not read, so OnAnimationRepeat and AnimationRepeat
			// never fire, unlike Android.
			ApplyTransformation (Interpolator?.GetInterpolation (1f) ?? 1f, new Transformation ());
			HasEnded = true;
			listener?.OnAnimationEnd (this);
			AnimationEnd?.Invoke (this, new AnimationEndEventArgs (this));
		}

		public interface IAnimationListener : IJavaObject
		{
			void OnAnimationEnd (Animation animation);
			void OnAnimationRepeat (Animation animation);
			void OnAnimationStart (Animation animation);
		}

		public class AnimationStartEventArgs : EventArgs
		{
			public AnimationStartEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}

		public class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}

		public class AnimationRepeatEventArgs : EventArgs
		{
			public AnimationRepeatEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}
	}
}
