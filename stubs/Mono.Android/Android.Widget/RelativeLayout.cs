// Stand-in for Android.Widget.RelativeLayout (Mono.Android): a view group that places children
// relative to each other; the rules are kept on their layout params.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public class RelativeLayout : ViewGroup
	{
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public RelativeLayout (Context context) : base (context) { }

		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }

		public GravityFlags Gravity { get; private set; }

		public void SetGravity (GravityFlags gravity) => Gravity = gravity;

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		public const int True = -1;

		[Register ("android/widget/RelativeLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : MarginLayoutParams
		{
			readonly Dictionary<LayoutRules, int> rules = new ();

			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

			/// <summary>
			/// Rules written in the layout attributes are not read into rules here, unlike Android,
			/// which parses them in this constructor.
			/// </summary>
			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public void AddRule (LayoutRules verb) => rules [verb] = True;

			public void AddRule (LayoutRules verb, int subject) => rules [verb] = subject;

			public void RemoveRule (LayoutRules verb) => rules.Remove (verb);

			public int [] GetRules () => Enum.GetValues<LayoutRules> ().Distinct ().Select (r => rules.TryGetValue (r, out var v) ? v : 0).ToArray ();

			public int GetRule (LayoutRules verb) => rules.TryGetValue (verb, out var v) ? v : 0;
		}
	}
}
