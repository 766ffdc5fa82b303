// Stand-in for Android.Widget.AbsoluteLayout (Mono.Android).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/AbsoluteLayout", DoNotGenerateAcw = true)]
	public class AbsoluteLayout : ViewGroup
	{
		protected AbsoluteLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AbsoluteLayout (Context context) : base (context) { }

		public AbsoluteLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AbsoluteLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}
}
