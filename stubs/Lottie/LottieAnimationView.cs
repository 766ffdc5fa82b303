// Stand-in for LottieAnimationView (com.airbnb.lottie): an image view that plays an animation. Nothing
// draws: it keeps whether it plays, its progress and speed, and its animation's name.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Com.Airbnb.Lottie
{
	[Register ("com/airbnb/lottie/LottieAnimationView", DoNotGenerateAcw = true)]
	public class LottieAnimationView : global::Android.Widget.ImageView
	{
		protected LottieAnimationView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public LottieAnimationView (Context context) : base (context) { }

		public LottieAnimationView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			AnimationName = attrs?.GetAttributeValue (null, "lottie_fileName") ?? attrs?.GetAttributeValue (null, "lottie_rawRes");
			IsAnimating = attrs?.GetAttributeBooleanValue (null, "lottie_autoPlay", false) ?? false;
			Loop = attrs?.GetAttributeBooleanValue (null, "lottie_loop", false) ?? false;
		}

		public LottieAnimationView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public string AnimationName { get; private set; }

		public bool IsAnimating { get; private set; }

		public bool Loop { get; set; }

		public float Speed { get; set; } = 1f;

		public float Progress { get; set; }

		public int RepeatCount { get; set; }

		/// <summary>
		/// Only the name is kept here; nothing is loaded, unlike the library, which loads the
		/// animation.
		/// </summary>
		public void SetAnimation (string assetName) => AnimationName = assetName;

		public void SetAnimation (int rawRes) => AnimationName = Context.Resources.GetResourceEntryName (rawRes);

		public void PlayAnimation () => IsAnimating = true;

		public void ResumeAnimation () => IsAnimating = true;

		public void PauseAnimation () => IsAnimating = false;

		public void CancelAnimation () => IsAnimating = false;
	}
}
