// Stand-in for Android.Widget.GridView (Mono.Android): a grid of adapter items.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/GridView", DoNotGenerateAcw = true)]
	public class GridView : AbsListView
	{
		protected GridView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public GridView (Context context) : base (context) { }

		public GridView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			NumColumns = attrs?.GetAttributeIntValue (Util.AttributeSet.AndroidNs, "numColumns", 1) ?? 1;
		}

		/// <summary>
		/// The style argument is ignored.
		/// </summary>
		public GridView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public int NumColumns { get; set; } = 1;

		public void SetNumColumns (int numColumns) => NumColumns = numColumns;

		public int HorizontalSpacing { get; set; }

		public int ColumnWidth { get; private set; }

		public void SetColumnWidth (int columnWidth) => ColumnWidth = columnWidth;

		public int VerticalSpacing { get; set; }
	}
}
