// Stand-in for AndroidX.AppCompat.Widget.AppCompatTextView (AndroidX).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.AppCompat.Widget
{
	/// <summary>
	/// Only the platform text view here; AndroidX adds tint and auto-size support.
	/// </summary>
	[Register ("androidx/appcompat/widget/AppCompatTextView", DoNotGenerateAcw = true)]
	public class AppCompatTextView : Android.Widget.TextView
	{
		protected AppCompatTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AppCompatTextView (Context context) : base (context) { }

		public AppCompatTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AppCompatTextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}
