// Stand-in for Android.Widget.LinearLayout (Mono.Android): a view group that lines up its children in
// a row or a column.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;

namespace Android.Widget
{
	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public class LinearLayout : ViewGroup
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/widget/LinearLayout", typeof (LinearLayout));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public LinearLayout (Context context) : base (context) { }

		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			if (attrs?.GetAttributeValue (Util.AttributeSet.AndroidNs, "orientation") == "vertical")
				Orientation = Orientation.Vertical;
		}

		/// <summary>
		/// The style arguments are ignored.
		/// </summary>
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }

		public Orientation Orientation { get; set; } = Orientation.Horizontal;

		public float WeightSum { get; set; } = -1f;

		/// <summary>
		/// Gravity starts at 0 here, while Android's LinearLayout starts it at Start | Top.
		/// </summary>
		public GravityFlags Gravity { get; private set; }

		public void SetGravity (GravityFlags gravity) => Gravity = gravity;

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () =>
			Orientation == Orientation.Horizontal ? new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) : new LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

		[Register ("android/widget/LinearLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }

			public LayoutParams (ViewGroup.LayoutParams p) : base (p) { }

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs)
			{
				// Only layout_weight is read here; layout_gravity is left at its default.
				Weight = attrs?.GetAttributeFloatValue (Util.AttributeSet.AndroidNs, "layout_weight", 0f) ?? 0f;
			}

			public float Weight { get; set; }

			/// <summary>
			/// Gravity starts at 0 here, while Android's LinearLayout.LayoutParams starts it at -1.
			/// </summary>
			public GravityFlags Gravity { get; set; }
		}
	}
}
