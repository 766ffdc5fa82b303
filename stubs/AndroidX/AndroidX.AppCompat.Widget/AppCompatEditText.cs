// Stand-in for AndroidX.AppCompat.Widget.AppCompatEditText (AndroidX).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.AppCompat.Widget
{
	/// <summary>
	/// Only the platform text field here; AndroidX adds background tint support.
	/// </summary>
	[Register ("androidx/appcompat/widget/AppCompatEditText", DoNotGenerateAcw = true)]
	public class AppCompatEditText : Android.Widget.EditText
	{
		protected AppCompatEditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AppCompatEditText (Context context) : base (context) { }

		public AppCompatEditText (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AppCompatEditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}
