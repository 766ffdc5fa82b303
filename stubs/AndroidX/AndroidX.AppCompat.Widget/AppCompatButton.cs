// Stand-in for AndroidX.AppCompat.Widget.AppCompatButton (AndroidX).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.AppCompat.Widget
{
	/// <summary>
	/// Only the platform button here; AndroidX adds background tint support.
	/// </summary>
	[Register ("androidx/appcompat/widget/AppCompatButton", DoNotGenerateAcw = true)]
	public class AppCompatButton : Android.Widget.Button
	{
		protected AppCompatButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AppCompatButton (Context context) : base (context) { }

		public AppCompatButton (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AppCompatButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}
