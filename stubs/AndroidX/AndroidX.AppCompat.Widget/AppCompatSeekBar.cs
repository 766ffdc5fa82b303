// Stand-in for AndroidX.AppCompat.Widget.AppCompatSeekBar (AndroidX).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.AppCompat.Widget
{
	/// <summary>
	/// Only the platform seek bar here; AndroidX adds tick mark drawing.
	/// </summary>
	[Register ("androidx/appcompat/widget/AppCompatSeekBar", DoNotGenerateAcw = true)]
	public class AppCompatSeekBar : Android.Widget.SeekBar
	{
		protected AppCompatSeekBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AppCompatSeekBar (Context context) : base (context) { }

		public AppCompatSeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AppCompatSeekBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}
