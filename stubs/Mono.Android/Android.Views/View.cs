// Stand-in for Android.Views.View (Mono.Android): a view of the tree that a layout inflates into. Nothing
// draws: it keeps what is set on it (id, visibility, size, padding, tag, state) and raises its events
// when acted on (PerformClick, DispatchTouchEvent, focus and key calls).
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/view/View", typeof (View));
		static int lastGeneratedId = 0x00FFFFFF;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public View (Context context)
		{
			Context = context;
		}

		public View (Context context, IAttributeSet attrs) : this (context)
		{
			// Only android:id is read from the attributes here; Android's View also applies
			// padding, background, visibility and other attributes.
			if (attrs != null)
				Id = attrs.GetAttributeResourceValue (AttributeSet.AndroidNs, "id", NoId);
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }

		public const int NoId = -1;

		readonly Dictionary<int, Java.Lang.Object> keyedTags = new ();
		IOnClickListener clickListener;
		IOnTouchListener touchListener;
		ViewTreeObserver treeObserver;
		bool focused;

		public Context Context { get; private set; }

		public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;

		public bool IsInEditMode => false;

		public void RefreshDrawableState () { }

		public virtual int Id { get; set; } = NoId;

		ViewStates visibility = ViewStates.Visible;

		/// <summary>The visibility; a change is told to OnVisibilityChanged of the view and its descendants.</summary>
		public virtual ViewStates Visibility {
			get => visibility;
			set {
				if (visibility == value)
					return;
				visibility = value;
				DispatchVisibilityChanged (this, value);
			}
		}

		internal virtual void DispatchVisibilityChanged (View changedView, ViewStates visibility) => OnVisibilityChanged (changedView, visibility);

		protected virtual void OnVisibilityChanged (View changedView, ViewStates visibility) { }

		public virtual bool Pressed { get; set; }

		public virtual bool Enabled { get; set; } = true;

		public bool Clickable { get; set; }

		public bool LongClickable { get; set; }

		public bool Focusable { get; set; }

		public bool FocusableInTouchMode { get; set; }

		public virtual bool Selected { get; set; }

		public virtual bool Activated { get; set; }

		public float Alpha { get; set; } = 1f;

		public float Rotation { get; set; }

		public float ScaleX { get; set; } = 1f;

		public float ScaleY { get; set; } = 1f;

		public float TranslationX { get; set; }

		public float TranslationY { get; set; }

		public float Elevation { get; set; }

		public float GetX () => Left + TranslationX;

		public float GetY () => Top + TranslationY;

		public void SetX (float x) => TranslationX = x - Left;

		public void SetY (float y) => TranslationY = y - Top;

		public Java.Lang.Object Tag { get; set; }

		public Java.Lang.Object GetTag (int key) => keyedTags.TryGetValue (key, out var value) ? value : null;

		public void SetTag (int key, Java.Lang.Object tag) => keyedTags [key] = tag;

		public string ContentDescription { get; set; }

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public IViewParent Parent { get; internal set; }

		public View RootView {
			get {
				var view = this;
				while (view.Parent is View parent)
					view = parent;
				return view;
			}
		}

		/// <summary>
		/// True for a detached view here; Android's IsShown is false until the view is in a window.
		/// </summary>
		public bool IsShown {
			get {
				for (View view = this; view != null; view = view.Parent as View)
					if (view.Visibility != ViewStates.Visible)
						return false;
				return true;
			}
		}

		public bool IsAttachedToWindow { get; private set; }

		/// <summary>
		/// A new Binder on each read here; Android returns the one token of the window.
		/// </summary>
		public IBinder WindowToken => IsAttachedToWindow ? new Binder () : null;

		public Drawable Background { get; set; }

		public Drawable Foreground { get; set; }

		public ColorStateList BackgroundTintList { get; set; }

		public void SetBackgroundColor (Color color) => Background = new ColorDrawable (color);

		public void SetBackgroundResource (int resid) => Background = resid == 0 ? null : Context?.Resources?.GetDrawable (resid, null);

		[Obsolete]
		public void SetBackgroundDrawable (Drawable background) => Background = background;

		public StatusBarVisibility SystemUiVisibility { get; set; }

		public LayerType LayerType { get; private set; }

		public void SetLayerType (LayerType layerType, Paint paint) => LayerType = layerType;

		public int Left { get; private set; }

		public int Top { get; private set; }

		public int Right { get; private set; }

		public int Bottom { get; private set; }

		public int Width => Right - Left;

		public int Height => Bottom - Top;

		public int MeasuredWidth { get; private set; }

		public int MeasuredHeight { get; private set; }

		public int MinimumHeight { get; private set; }

		public int MinimumWidth { get; private set; }

		public void SetMinimumHeight (int minHeight) => MinimumHeight = minHeight;

		public void SetMinimumWidth (int minWidth) => MinimumWidth = minWidth;

		public int PaddingLeft { get; private set; }

		public int PaddingTop { get; private set; }

		public int PaddingRight { get; private set; }

		public int PaddingBottom { get; private set; }

		/// <summary>
		/// Always the left padding, as in left-to-right layout; Android gives the right padding for
		/// a right-to-left view.
		/// </summary>
		public int PaddingStart => PaddingLeft;

		public int PaddingEnd => PaddingRight;

		public virtual void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public int ScrollX { get; private set; }

		public int ScrollY { get; private set; }

		public virtual void ScrollTo (int x, int y)
		{
			int oldX = ScrollX, oldY = ScrollY;
			ScrollX = x;
			ScrollY = y;
			if (oldX != x || oldY != y) {
				OnScrollChanged (x, y, oldX, oldY);
				ScrollChange?.Invoke (this, new ScrollChangeEventArgs (this, x, y, oldX, oldY));
			}
		}

		public void ScrollBy (int x, int y) => ScrollTo (ScrollX + x, ScrollY + y);

		protected virtual void OnScrollChanged (int l, int t, int oldl, int oldt) { }

		/// <summary>Measures the view: its MeasureSpec sizes, or its minimum where a spec leaves it open.</summary>
		public void Measure (int widthMeasureSpec, int heightMeasureSpec)
		{
			OnMeasure (widthMeasureSpec, heightMeasureSpec);
		}

		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension (GetDefaultSize (MinimumWidth, widthMeasureSpec), GetDefaultSize (MinimumHeight, heightMeasureSpec));
		}

		public static int GetDefaultSize (int size, int measureSpec)
		{
			var mode = MeasureSpec.GetMode (measureSpec);
			return mode == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize (measureSpec);
		}

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		/// <summary>Places the view; a change of size calls OnSizeChanged, and OnLayout follows.</summary>
		public void Layout (int l, int t, int r, int b)
		{
			bool changed = SetFrame (l, t, r, b);
			// OnLayout runs on every call here; Android skips it when the bounds did not change
			// and no layout was requested.
			OnLayout (changed, l, t, r, b);
			if (changed)
				LayoutChange?.Invoke (this, new LayoutChangeEventArgs (l, t, r, b));
		}

		/// <summary>Sets the view's bounds, calling OnSizeChanged on a change of size; true when they changed.</summary>
		protected virtual bool SetFrame (int l, int t, int r, int b)
		{
			int oldW = Width, oldH = Height;
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l; Top = t; Right = r; Bottom = b;
			if (oldW != Width || oldH != Height)
				OnSizeChanged (Width, Height, oldW, oldH);
			return changed;
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }

		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }

		public virtual void RequestLayout () { }

		public void Invalidate () { }

		public void PostInvalidate () { }

		/// <summary>
		/// Only OnDraw runs here; Android's Draw also paints the background, the children through
		/// DispatchDraw, and the foreground.
		/// </summary>
		public virtual void Draw (Canvas canvas) => OnDraw (canvas);

		protected virtual void OnDraw (Canvas canvas) { }

		protected virtual void DispatchDraw (Canvas canvas) { }

		public void SetWillNotDraw (bool willNotDraw) { }

		protected virtual void OnFinishInflate () { }

		internal void FinishInflate () => OnFinishInflate ();

		protected virtual void OnAttachedToWindow () { }

		protected virtual void OnDetachedFromWindow () { }

		internal virtual void DispatchAttached (bool attached)
		{
			if (IsAttachedToWindow == attached)
				return;
			IsAttachedToWindow = attached;
			if (attached) {
				OnAttachedToWindow ();
				ViewAttachedToWindow?.Invoke (this, new ViewAttachedToWindowEventArgs (this));
			} else {
				OnDetachedFromWindow ();
				ViewDetachedFromWindow?.Invoke (this, new ViewDetachedFromWindowEventArgs (this));
			}
		}

		public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;

		public event EventHandler<ViewDetachedFromWindowEventArgs> ViewDetachedFromWindow;

		public event EventHandler<LayoutChangeEventArgs> LayoutChange;

		public event EventHandler<ScrollChangeEventArgs> ScrollChange;

		public ViewTreeObserver ViewTreeObserver => treeObserver ??= new ViewTreeObserver ();

		/// <summary>
		/// A new main-looper handler per read, even when detached; Android returns null for a
		/// detached view.
		/// </summary>
		public Handler Handler => new Handler (Looper.MainLooper);

		public bool Post (Action action) => Handler.Post (action);

		public bool Post (Java.Lang.IRunnable action) => Handler.Post (action);

		public bool PostDelayed (Action action, long delayMillis) => Handler.PostDelayed (action, delayMillis);

		public bool PostDelayed (Java.Lang.IRunnable action, long delayMillis) => Handler.PostDelayed (action, delayMillis);

		public ViewPropertyAnimator Animate () => new ViewPropertyAnimator (this);

		public Animations.Animation Animation { get; set; }

		/// <summary>Runs the animation to its end at once: nothing draws, so its listeners hear start and end.</summary>
		public void StartAnimation (Animations.Animation animation)
		{
			Animation = animation;
			animation?.Run ();
		}

		public void ClearAnimation () => Animation = null;

		public void GetLocationOnScreen (int [] outLocation)
		{
			// Sums Left - ScrollX and Top - ScrollY up to the root: Left 10 and ScrollX 5 under a
			// parent at Left 20 give 25, where Android skips the view's own scroll (30) and adds
			// translation and the window's offset.
			int x = 0, y = 0;
			for (View view = this; view != null; view = view.Parent as View) {
				x += view.Left - view.ScrollX;
				y += view.Top - view.ScrollY;
			}
			outLocation [0] = x;
			outLocation [1] = y;
		}

		public void GetLocationInWindow (int [] outLocation) => GetLocationOnScreen (outLocation);

		// finding views

		public T FindViewById<T> (int id) where T : View => FindViewById (id) as T;

		public View FindViewById (int id) => id == NoId ? null : FindViewTraversal (id);

		internal virtual View FindViewTraversal (int id) => id == Id ? this : null;

		public View FindViewWithTag (Java.Lang.Object tag) => FindViewWithTagTraversal (tag);

		internal virtual View FindViewWithTagTraversal (Java.Lang.Object tag) => tag != null && Equals (tag, Tag) ? this : null;

		/// <summary>
		/// Counts down from 0x00FFFFFE here; Android counts up from 1, wrapping after 0x00FFFFFF.
		/// </summary>
		public static int GenerateViewId () => Interlocked.Decrement (ref lastGeneratedId);

		public static View Inflate (Context context, int resource, ViewGroup root) => LayoutInflater.From (context).Inflate (resource, root);

		// click, touch, focus and keys

		public event EventHandler Click;

		public event EventHandler<LongClickEventArgs> LongClick;

		public event EventHandler<TouchEventArgs> Touch;

		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public event EventHandler<KeyEventArgs> KeyPress;

		public void SetOnClickListener (IOnClickListener l)
		{
			clickListener = l;
			Clickable = true;
		}

		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;

		/// <summary>A click on an enabled view: its listener and Click handlers hear it.</summary>
		public virtual bool PerformClick ()
		{
			// Android's PerformClick calls the listener even on a disabled view; here a disabled
			// view hears nothing and returns false.
			if (!Enabled)
				return false;
			bool handled = false;
			if (clickListener != null) {
				clickListener.OnClick (this);
				handled = true;
			}
			if (Click != null) {
				Click (this, EventArgs.Empty);
				handled = true;
			}
			return handled;
		}

		public virtual bool PerformLongClick ()
		{
			if (!Enabled || LongClick == null)
				return false;
			var e = new LongClickEventArgs (true);
			LongClick (this, e);
			return e.Handled;
		}

		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (touchListener != null && Enabled && touchListener.OnTouch (this, e))
				return true;
			if (Touch != null) {
				var args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		public virtual bool OnTouchEvent (MotionEvent e)
		{
			// Any Up clicks, with no Down or inside check, returning PerformClick's result;
			// Android clicks only after a press begun on the view, returning true when clickable.
			if (e.Action == MotionEventActions.Up && (Clickable || clickListener != null || Click != null))
				return PerformClick ();
			return Clickable;
		}

		/// <summary>
		/// Only this view's own focus; Android's HasFocus is also true when a descendant holds
		/// focus.
		/// </summary>
		public bool HasFocus => focused;

		public bool IsFocused => focused;

		public bool RequestFocus ()
		{
			// Always true with no Focusable or visibility check, and no other view loses focus;
			// Android refuses an unfocusable view and moves focus off the previous holder.
			if (!focused) {
				focused = true;
				OnFocusChanged (true, FocusSearchDirection.Down, null);
			}
			return true;
		}

		public virtual void ClearFocus ()
		{
			if (focused) {
				focused = false;
				OnFocusChanged (false, 0, null);
			}
		}

		protected virtual void OnFocusChanged (bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
		{
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true, gainFocus));
		}

		public virtual bool DispatchKeyEvent (KeyEvent e)
		{
			if (KeyPress != null) {
				var args = new KeyEventArgs (true, e.KeyCode, e);
				KeyPress (this, args);
				if (args.Handled)
					return true;
			}
			return e.Action == KeyEventActions.Down ? OnKeyDown (e.KeyCode, e) : OnKeyUp (e.KeyCode, e);
		}

		public virtual bool OnKeyDown (Keycode keyCode, KeyEvent e) => false;

		public virtual bool OnKeyUp (Keycode keyCode, KeyEvent e) => false;

		[Register ("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
		public interface IOnClickListener : IJavaObject, IJavaPeerable
		{
			void OnClick (View v);
		}

		public interface IOnTouchListener : IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public interface IOnLayoutChangeListener : IJavaObject
		{
			void OnLayoutChange (View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom);
		}

		public static class MeasureSpec
		{
			const int ModeShift = 30;
			const int ModeMask = 0x3 << ModeShift;

			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int) mode & ModeMask);

			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & ModeMask);

			public static int GetSize (int measureSpec) => measureSpec & ~ModeMask;
		}

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
			public bool Handled { get; set; }
			public bool HasFocus { get; }
		}

		public class KeyEventArgs : EventArgs
		{
			public KeyEventArgs (bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
			public KeyEvent Event { get; }
		}

		public class ScrollChangeEventArgs : EventArgs
		{
			public ScrollChangeEventArgs (View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
			{
				V = v; ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY;
			}
			public View V { get; }
			public int ScrollX { get; }
			public int ScrollY { get; }
			public int OldScrollX { get; }
			public int OldScrollY { get; }
		}

		public class LayoutChangeEventArgs : EventArgs
		{
			public LayoutChangeEventArgs (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
			public int Left { get; }
			public int Top { get; }
			public int Right { get; }
			public int Bottom { get; }
		}

		public class ViewAttachedToWindowEventArgs : EventArgs
		{
			public ViewAttachedToWindowEventArgs (View attachedView) { AttachedView = attachedView; }
			public View AttachedView { get; }
		}

		public class ViewDetachedFromWindowEventArgs : EventArgs
		{
			public ViewDetachedFromWindowEventArgs (View detachedView) { DetachedView = detachedView; }
			public View DetachedView { get; }
		}
	}
}
