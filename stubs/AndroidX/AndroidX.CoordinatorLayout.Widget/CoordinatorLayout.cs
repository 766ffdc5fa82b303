// Stand-in for AndroidX.CoordinatorLayout.Widget.CoordinatorLayout (AndroidX): a frame whose children
// may carry a behavior.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.CoordinatorLayout.Widget
{
	[Register ("androidx/coordinatorlayout/widget/CoordinatorLayout", DoNotGenerateAcw = true)]
	public class CoordinatorLayout : ViewGroup
	{
		protected CoordinatorLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public CoordinatorLayout (Context context) : base (context) { }

		public CoordinatorLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public CoordinatorLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		[Register ("androidx/coordinatorlayout/widget/CoordinatorLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (ViewGroup.LayoutParams p) : base (p) { }

			/// <summary>
			/// Reads none of layout_behavior, layout_anchor or layout_gravity here, so Behavior
			/// stays null and AnchorId NoId; AndroidX parses all three.
			/// </summary>
			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public Behavior Behavior { get; set; }

			public int Gravity { get; set; }

			public int AnchorId { get; set; } = View.NoId;
		}

		[Register ("androidx/coordinatorlayout/widget/CoordinatorLayout$Behavior", DoNotGenerateAcw = true)]
		public abstract class Behavior : Java.Lang.Object
		{
			protected Behavior () { }

			protected Behavior (Context context, IAttributeSet attrs) { }
		}
	}
}
