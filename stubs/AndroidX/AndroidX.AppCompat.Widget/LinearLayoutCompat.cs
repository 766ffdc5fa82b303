// Stand-in for AndroidX.AppCompat.Widget.LinearLayoutCompat (AndroidX).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.AppCompat.Widget
{
	/// <summary>
	/// Extends LinearLayout here; the AndroidX class extends ViewGroup.
	/// </summary>
	[Register ("androidx/appcompat/widget/LinearLayoutCompat", DoNotGenerateAcw = true)]
	public class LinearLayoutCompat : Android.Widget.LinearLayout
	{
		protected LinearLayoutCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public LinearLayoutCompat (Context context) : base (context) { }

		public LinearLayoutCompat (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}
