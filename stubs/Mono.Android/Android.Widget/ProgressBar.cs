// Stand-in for Android.Widget.ProgressBar (Mono.Android): keeps its progress within 0..Max; its
// indeterminate drawable is the platform's default one until another is set, and a horizontal
// style's bar has the platform's progress drawable.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/ProgressBar", DoNotGenerateAcw = true)]
	public class ProgressBar : Android.Views.View
	{
		int progress;

		protected ProgressBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ProgressBar (Context context) : base (context) { }

		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Max = attrs?.GetAttributeIntValue (Util.AttributeSet.AndroidNs, "max", 100) ?? 100;
			progress = attrs?.GetAttributeIntValue (Util.AttributeSet.AndroidNs, "progress", 0) ?? 0;
			// a horizontal style (?android:attr/progressBarStyleHorizontal, Widget.ProgressBar.Horizontal...) draws its progress
			if (attrs?.GetAttributeValue (null, "style")?.Contains ("Horizontal") == true)
				ProgressDrawable = new Drawable ();
		}

		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }

		public virtual int Max { get; set; } = 100;

		public virtual int Min { get; set; }

		public virtual int Progress {
			get => progress;
			set => SetProgressInternal (value, false);
		}

		public void SetProgress (int value, bool animate) => Progress = value;

		internal virtual void SetProgressInternal (int value, bool fromUser)
		{
			progress = Math.Clamp (value, Min, Max);
		}

		public int SecondaryProgress { get; set; }

		public bool Indeterminate { get; set; }

		public Drawable ProgressDrawable { get; set; }

		public Drawable IndeterminateDrawable { get; set; } = new Drawable ();

		public Android.Content.Res.ColorStateList ProgressTintList { get; set; }
	}
}
