// Stand-in for AndroidX.ConstraintLayout.Widget.ConstraintLayout (AndroidX): a view group that places
// children by constraints kept on their layout params.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
	[Register ("androidx/constraintlayout/widget/ConstraintLayout", DoNotGenerateAcw = true)]
	public class ConstraintLayout : ViewGroup
	{
		protected ConstraintLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ConstraintLayout (Context context) : base (context) { }

		public ConstraintLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public ConstraintLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		[Register ("androidx/constraintlayout/widget/ConstraintLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : MarginLayoutParams
		{
			public const int ParentId = 0;
			public const int Unset = -1;

			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

			/// <summary>
			/// Reads no constraint attributes here, so every constraint stays Unset; AndroidX reads
			/// the layout_constraint attributes from the layout.
			/// </summary>
			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public int TopToTop { get; set; } = Unset;
			public int TopToBottom { get; set; } = Unset;
			public int BottomToBottom { get; set; } = Unset;
			public int BottomToTop { get; set; } = Unset;
			public int StartToStart { get; set; } = Unset;
			public int StartToEnd { get; set; } = Unset;
			public int EndToEnd { get; set; } = Unset;
			public int EndToStart { get; set; } = Unset;
			public float HorizontalBias { get; set; } = 0.5f;
			public float VerticalBias { get; set; } = 0.5f;
			public string DimensionRatio { get; set; }
		}
	}
}
