// Stand-in for Google.Android.Material.TextField.TextInputEditText (Google.Android.Material).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.TextField
{
	[Register ("com/google/android/material/textfield/TextInputEditText", DoNotGenerateAcw = true)]
	public class TextInputEditText : AndroidX.AppCompat.Widget.AppCompatEditText
	{
		protected TextInputEditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public TextInputEditText (Context context) : base (context) { }

		public TextInputEditText (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public TextInputEditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}
