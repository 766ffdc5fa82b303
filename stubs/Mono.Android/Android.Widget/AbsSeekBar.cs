// Stand-in for Android.Widget.AbsSeekBar (Mono.Android).
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/AbsSeekBar", DoNotGenerateAcw = true)]
	public abstract class AbsSeekBar : ProgressBar
	{
		protected AbsSeekBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AbsSeekBar (Context context) : base (context) { }

		public AbsSeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AbsSeekBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public Drawable Thumb { get; set; }

		public int ThumbOffset { get; set; }

		public void SetThumb (Drawable thumb) => Thumb = thumb;
	}
}
