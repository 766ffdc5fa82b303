// Stand-in for FlexboxLayout (com.google.android.flexbox): a view group that wraps its children in
// lines; it keeps its direction, wrap and alignment. Nothing draws.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Com.Google.Android.Flexbox
{
	[Register ("com/google/android/flexbox/FlexboxLayout", DoNotGenerateAcw = true)]
	public class FlexboxLayout : ViewGroup
	{
		protected FlexboxLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FlexboxLayout (Context context) : base (context) { }

		/// <summary>
		/// The flexbox attributes in attrs are not read here, unlike the library, which sets
		/// direction, wrap and alignment from them.
		/// </summary>
		public FlexboxLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public FlexboxLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public int FlexDirection { get; set; }

		public int FlexWrap { get; set; }

		public int JustifyContent { get; set; }

		public int AlignItems { get; set; }

		public int AlignContent { get; set; }

		public int MaxLine { get; set; } = -1;

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		[Register ("com/google/android/flexbox/FlexboxLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public float FlexGrow { get; set; }

			public float FlexShrink { get; set; } = 1f;

			public int Order { get; set; } = 1;
		}
	}
}
