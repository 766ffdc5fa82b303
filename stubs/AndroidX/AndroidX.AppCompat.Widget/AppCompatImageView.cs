// Stand-in for AndroidX.AppCompat.Widget.AppCompatImageView (AndroidX).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.AppCompat.Widget
{
	/// <summary>
	/// Only the platform image view here; AndroidX adds image and background tint support.
	/// </summary>
	[Register ("androidx/appcompat/widget/AppCompatImageView", DoNotGenerateAcw = true)]
	public class AppCompatImageView : Android.Widget.ImageView
	{
		protected AppCompatImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AppCompatImageView (Context context) : base (context) { }

		public AppCompatImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AppCompatImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}
