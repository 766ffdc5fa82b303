// Stand-in for Android.Animation.Animator (Mono.Android): a property animation. Nothing draws, so a
// started animator reaches its end at once and its listeners hear start and end.
using Android.Runtime;

namespace Android.Animation
{
	[Register ("android/animation/Animator", DoNotGenerateAcw = true)]
	public abstract class Animator : Java.Lang.Object
	{
		readonly List<IAnimatorListener> listeners = new ();

		protected Animator () { }

		protected Animator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual long Duration { get; set; }

		/// <summary>
		/// Kept but never waited for here, unlike Android, which delays the start by it.
		/// </summary>
		public virtual long StartDelay { get; set; }

		public bool IsRunning { get; private set; }

		public event EventHandler AnimationStart;

		public event EventHandler AnimationEnd;

		public event EventHandler AnimationCancel;

		public void AddListener (IAnimatorListener listener) => listeners.Add (listener);

		public void RemoveListener (IAnimatorListener listener) => listeners.Remove (listener);

		public void RemoveAllListeners () => listeners.Clear ();

		public virtual Animator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		public virtual void SetInterpolator (ITimeInterpolator value) { }

		protected abstract void OnEnd ();

		public virtual void Start ()
		{
			IsRunning = true;
			foreach (var l in listeners.ToArray ())
				l.OnAnimationStart (this);
			AnimationStart?.Invoke (this, EventArgs.Empty);
			End ();
		}

		public virtual void End ()
		{
			if (!IsRunning)
				return;
			OnEnd ();
			IsRunning = false;
			foreach (var l in listeners.ToArray ())
				l.OnAnimationEnd (this);
			AnimationEnd?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>
		/// Only the cancel callbacks run here, unlike Android, where a cancelled animator also
		/// tells its listeners that it ended.
		/// </summary>
		public virtual void Cancel ()
		{
			if (!IsRunning)
				return;
			IsRunning = false;
			foreach (var l in listeners.ToArray ())
				l.OnAnimationCancel (this);
			AnimationCancel?.Invoke (this, EventArgs.Empty);
		}

		public interface IAnimatorListener : IJavaObject
		{
			void OnAnimationCancel (Animator animation);
			void OnAnimationEnd (Animator animation);
			void OnAnimationRepeat (Animator animation);
			void OnAnimationStart (Animator animation);
		}
	}
}
