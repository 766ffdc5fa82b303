// Stand-in for Android.Widget.ListView (Mono.Android): a vertical list of adapter items.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public class ListView : AbsListView
	{
		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ListView (Context context) : base (context) { }

		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public ListView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		/// <summary>
		/// Setting Divider leaves DividerHeight as it was, unlike Android, which takes the new
		/// drawable's intrinsic height (0 for null).
		/// </summary>
		public Drawable Divider { get; set; }

		public int DividerHeight { get; set; }
	}
}
