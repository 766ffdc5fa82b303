// Stand-in for Balloon (com.skydoves.balloon): a tooltip shown beside an anchor view. Its content is
// its layout, or a text view with its text (HTML made plain); showing it keeps the anchor and
// where; it is dismissed by Dismiss, after its auto-dismiss time, on a click when asked, and
// when its lifecycle owner pauses (when asked) or is destroyed. Nothing draws.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using AndroidX.Lifecycle;

namespace Com.Skydoves.Balloon
{
	[Register ("com/skydoves/balloon/Balloon", DoNotGenerateAcw = true)]
	public sealed class Balloon : Java.Lang.Object, ILifecycleEventObserver
	{
		readonly Builder options;
		System.Threading.Timer autoDismiss;

		Balloon (Builder options)
		{
			this.options = options;
			ContentView = new Android.Widget.FrameLayout (options.Context);
			if (options.LayoutRes != 0) {
				LayoutInflater.From (options.Context).Inflate (options.LayoutRes, ContentView, true);
			} else {
				var text = new Android.Widget.TextView (options.Context) { Text = options.TextIsHtml ? Android.Text.Html.FromHtml (options.Text ?? "", Android.Text.FromHtmlOptions.ModeLegacy).ToString () : options.Text };
				if (options.TextTypeface != null)
					text.Typeface = options.TextTypeface;
				ContentView.AddView (text);
			}
			ContentView.Click += (s, e) => {
				if (options.DismissWhenClicked)
					Dismiss ();
			};
			options.LifecycleOwner?.Lifecycle.AddObserver (this);
		}

		public ViewGroup ContentView { get; }

		public bool IsShowing { get; private set; }

		public View Anchor { get; private set; }

		public string Alignment { get; private set; }

		public event EventHandler BalloonDismiss;

		/// <summary>
		/// Showing only records the anchor and alignment and sets IsShowing; unlike the real
		/// Balloon, no popup window is attached over the anchor, so nothing appears on screen.
		/// </summary>
		void Show (View anchor, string alignment)
		{
			if (IsShowing) {
				if (!options.DismissWhenShowAgain)
					return;
				Dismiss ();
			}
			Anchor = anchor;
			Alignment = alignment;
			IsShowing = true;
			// The timer fires on a thread-pool thread, so Dismiss and the BalloonDismiss event run
			// off the UI thread here, whereas the real library dismisses through a handler on the
			// main thread.
			if (options.AutoDismissDuration > 0)
				autoDismiss = new System.Threading.Timer (_ => Dismiss (), null, options.AutoDismissDuration, System.Threading.Timeout.Infinite);
		}

		public void ShowAlignBottom (View anchor) => Show (anchor, "bottom");

		/// <summary>
		/// The x and y offsets are ignored in this stub, while the real ShowAlignBottom and
		/// ShowAlignTop shift the balloon by them.
		/// </summary>
		public void ShowAlignBottom (View anchor, int xOff, int yOff) => Show (anchor, "bottom");

		public void ShowAlignTop (View anchor) => Show (anchor, "top");

		public void ShowAlignTop (View anchor, int xOff, int yOff) => Show (anchor, "top");

		public void ShowAlignLeft (View anchor) => Show (anchor, "left");

		public void ShowAlignRight (View anchor) => Show (anchor, "right");

		public void ShowAsDropDown (View anchor) => Show (anchor, "dropdown");

		public void ShowAtCenter (View anchor) => Show (anchor, "center");

		public void Dismiss ()
		{
			autoDismiss?.Dispose ();
			autoDismiss = null;
			if (!IsShowing)
				return;
			IsShowing = false;
			BalloonDismiss?.Invoke (this, EventArgs.Empty);
		}

		public void DismissWithDelay (long delay) => autoDismiss = new System.Threading.Timer (_ => Dismiss (), null, delay, System.Threading.Timeout.Infinite);

		/// <summary>A touch outside the balloon, as the user would: it closes where asked.</summary>
		public void PerformTouchOutside ()
		{
			if (options.DismissWhenTouchOutside || options.DismissWhenOverlayClicked)
				Dismiss ();
		}

		public void OnStateChanged (ILifecycleOwner source, global::AndroidX.Lifecycle.Lifecycle.Event e)
		{
			if (e == global::AndroidX.Lifecycle.Lifecycle.Event.OnDestroy || (options.DismissWhenLifecycleOnPause && e == global::AndroidX.Lifecycle.Lifecycle.Event.OnPause))
				Dismiss ();
		}

		[Register ("com/skydoves/balloon/Balloon$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			public Builder (Context context)
			{
				Context = context;
			}

			internal Context Context { get; }

			internal string Text { get; private set; }

			internal bool TextIsHtml { get; private set; }

			internal Typeface TextTypeface { get; private set; }

			internal int LayoutRes { get; private set; }

			internal long AutoDismissDuration { get; private set; }

			internal bool DismissWhenClicked { get; private set; }

			internal bool DismissWhenTouchOutside { get; private set; } = true;

			internal bool DismissWhenOverlayClicked { get; private set; } = true;

			internal bool DismissWhenShowAgain { get; private set; }

			internal bool DismissWhenLifecycleOnPause { get; private set; }

			internal ILifecycleOwner LifecycleOwner { get; private set; }

			public int Width { get; private set; } = int.MinValue;

			public int Height { get; private set; } = int.MinValue;

			public float WidthRatio { get; private set; }

			public int ArrowSize { get; private set; } = 12;

			public bool IsVisibleArrow { get; private set; } = true;

			public ArrowPositionRules ArrowPositionRules { get; private set; } = ArrowPositionRules.AlignBalloon;

			public BalloonAnimation BalloonAnimation { get; private set; } = BalloonAnimation.Fade;

			public int TextGravity { get; private set; }

			Builder With (Action set)
			{
				set ();
				return this;
			}

			public Builder SetText (string value) => With (() => Text = value);

			public Builder SetTextIsHtml (bool value) => With (() => TextIsHtml = value);

			public Builder SetTextTypeface (Typeface value) => With (() => TextTypeface = value);

			public Builder SetTextGravity (int value) => With (() => TextGravity = value);

			/// <summary>
			/// These setters return the builder without keeping the value, so text colour and size,
			/// elevation, corner radius, background, padding and margins have no effect here,
			/// unlike the real builder.
			/// </summary>
			public Builder SetTextColorResource (int value) => this;

			public Builder SetTextSizeResource (int value) => this;

			public Builder SetLayout (int layoutRes) => With (() => LayoutRes = layoutRes);

			public Builder SetWidth (int value) => With (() => Width = value);

			public Builder SetHeight (int value) => With (() => Height = value);

			public Builder SetWidthRatio (float value) => With (() => WidthRatio = value);

			public Builder SetArrowSize (int value) => With (() => ArrowSize = value);

			public Builder SetIsVisibleArrow (bool value) => With (() => IsVisibleArrow = value);

			public Builder SetArrowPositionRules (ArrowPositionRules value) => With (() => ArrowPositionRules = value);

			public Builder SetArrowElevation (int value) => this;

			public Builder SetElevation (int value) => this;

			public Builder SetCornerRadius (float value) => this;

			public Builder SetBackgroundColorResource (int value) => this;

			public Builder SetPaddingResource (int value) => this;

			public Builder SetPaddingLeftResource (int value) => this;

			public Builder SetPaddingTopResource (int value) => this;

			public Builder SetPaddingRightResource (int value) => this;

			public Builder SetPaddingBottomResource (int value) => this;

			public Builder SetMarginLeftResource (int value) => this;

			public Builder SetMarginRightResource (int value) => this;

			public Builder SetBalloonAnimation (BalloonAnimation value) => With (() => BalloonAnimation = value);

			public Builder SetAutoDismissDuration (long value) => With (() => AutoDismissDuration = value);

			public Builder SetDismissWhenClicked (bool value) => With (() => DismissWhenClicked = value);

			public Builder SetDismissWhenTouchOutside (bool value) => With (() => DismissWhenTouchOutside = value);

			public Builder SetDismissWhenOverlayClicked (bool value) => With (() => DismissWhenOverlayClicked = value);

			public Builder SetDismissWhenShowAgain (bool value) => With (() => DismissWhenShowAgain = value);

			public Builder SetDismissWhenLifecycleOnPause (bool value) => With (() => DismissWhenLifecycleOnPause = value);

			public Builder SetLifecycleOwner (ILifecycleOwner value) => With (() => LifecycleOwner = value);

			public Balloon Build () => new Balloon (this);
		}
	}

	[Register ("com/skydoves/balloon/BalloonAnimation", DoNotGenerateAcw = true)]
	public sealed class BalloonAnimation : Java.Lang.Object
	{
		BalloonAnimation (string name) { Name = name; }

		public string Name { get; }

		public static BalloonAnimation None { get; } = new BalloonAnimation ("NONE");
		public static BalloonAnimation Elastic { get; } = new BalloonAnimation ("ELASTIC");
		public static BalloonAnimation Fade { get; } = new BalloonAnimation ("FADE");
		public static BalloonAnimation Circular { get; } = new BalloonAnimation ("CIRCULAR");
		public static BalloonAnimation Overshoot { get; } = new BalloonAnimation ("OVERSHOOT");
	}

	[Register ("com/skydoves/balloon/ArrowPositionRules", DoNotGenerateAcw = true)]
	public sealed class ArrowPositionRules : Java.Lang.Object
	{
		ArrowPositionRules (string name) { Name = name; }

		public string Name { get; }

		public static ArrowPositionRules AlignBalloon { get; } = new ArrowPositionRules ("ALIGN_BALLOON");
		public static ArrowPositionRules AlignAnchor { get; } = new ArrowPositionRules ("ALIGN_ANCHOR");
	}
}
