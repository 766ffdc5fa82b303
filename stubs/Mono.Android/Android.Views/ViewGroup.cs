// Stand-in for Android.Views.ViewGroup (Mono.Android): a view that holds child views. Adding and
// removing children keeps the tree that FindViewById searches; nothing draws.
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View, IViewParent, IViewManager
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/view/ViewGroup", typeof (ViewGroup));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		readonly List<View> children = new ();

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ViewGroup (Context context) : base (context) { }

		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public int IndexOfChild (View child) => children.IndexOf (child);

		public bool ClipChildren { get; set; } = true;

		public bool ClipToPadding { get; set; } = true;

		public void SetClipChildren (bool clipChildren) => ClipChildren = clipChildren;

		public void SetClipToPadding (bool clipToPadding) => ClipToPadding = clipToPadding;


		public DescendantFocusability DescendantFocusability { get; set; }

		public event EventHandler<ChildViewAddedEventArgs> ChildViewAdded;

		public event EventHandler<ChildViewRemovedEventArgs> ChildViewRemoved;

		public virtual void AddView (View child) => AddView (child, -1);

		public virtual void AddView (View child, int index) => AddView (child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams ());

		public virtual void AddView (View child, int width, int height) => AddView (child, -1, new LayoutParams (width, height));

		public virtual void AddView (View child, LayoutParams @params) => AddView (child, -1, @params);

		public virtual void AddView (View child, int index, LayoutParams @params)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.LayoutParameters = @params;
			child.Parent = this;
			// An index past the end appends here; Android throws IndexOutOfBoundsException.
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
			if (IsAttachedToWindow)
				child.DispatchAttached (true);
			OnViewAdded (child);
			ChildViewAdded?.Invoke (this, new ChildViewAddedEventArgs (this, child));
		}

		public virtual void RemoveView (View view)
		{
			int index = children.IndexOf (view);
			if (index >= 0)
				RemoveViewAt (index);
		}

		public virtual void RemoveViewAt (int index)
		{
			var child = children [index];
			children.RemoveAt (index);
			child.Parent = null;
			if (child.IsAttachedToWindow)
				child.DispatchAttached (false);
			OnViewRemoved (child);
			ChildViewRemoved?.Invoke (this, new ChildViewRemovedEventArgs (this, child));
		}

		public virtual void RemoveAllViews ()
		{
			while (children.Count > 0)
				RemoveViewAt (children.Count - 1);
		}

		public void RemoveAllViewsInLayout () => RemoveAllViews ();

		public virtual void OnViewAdded (View child) { }

		public virtual void OnViewRemoved (View child) { }

		public void UpdateViewLayout (View view, LayoutParams @params) => view.LayoutParameters = @params;

		protected virtual LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);

		/// <summary>
		/// Gives MarginLayoutParams here; Android's ViewGroup gives plain LayoutParams.
		/// </summary>
		public virtual LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new MarginLayoutParams (Context, attrs);

		internal override View FindViewTraversal (int id)
		{
			if (id == Id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}

		internal override View FindViewWithTagTraversal (Java.Lang.Object tag)
		{
			var self = base.FindViewWithTagTraversal (tag);
			if (self != null)
				return self;
			foreach (var child in children) {
				var found = child.FindViewWithTagTraversal (tag);
				if (found != null)
					return found;
			}
			return null;
		}

		internal override void DispatchVisibilityChanged (View changedView, ViewStates visibility)
		{
			base.DispatchVisibilityChanged (changedView, visibility);
			foreach (var child in children.ToArray ())
				child.DispatchVisibilityChanged (changedView, visibility);
		}

		internal override void DispatchAttached (bool attached)
		{
			base.DispatchAttached (attached);
			foreach (var child in children.ToArray ())
				child.DispatchAttached (attached);
		}

		public override bool DispatchTouchEvent (MotionEvent e)
		{
			if (!OnInterceptTouchEvent (e)) {
				for (int i = children.Count - 1; i >= 0; i--) {
					var child = children [i];
					// Tests the event's own coordinates against child bounds, ignoring ScrollX/Y,
					// and passes the event unchanged; Android shifts it into each child's
					// coordinates first, so nested hit tests here still use parent coordinates.
					if (child.Visibility == ViewStates.Visible && e.GetX () >= child.Left && e.GetX () < child.Right && e.GetY () >= child.Top && e.GetY () < child.Bottom
					    && child.DispatchTouchEvent (e))
						return true;
				}
			}
			return base.DispatchTouchEvent (e);
		}

		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		public virtual void RequestDisallowInterceptTouchEvent (bool disallowIntercept) { }

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			// Android leaves OnLayout abstract; here every child fills the group: Layout(10, 20,
			// 110, 70) lays each child out at 0, 0, 100, 50.
			foreach (var child in children)
				child.Layout (0, 0, r - l, b - t);
		}

		protected void MeasureChildren (int widthMeasureSpec, int heightMeasureSpec)
		{
			// The parent's specs go to every child as they are, gone ones too; Android skips gone
			// children and folds in padding and each child's LayoutParams.
			foreach (var child in children)
				child.Measure (widthMeasureSpec, heightMeasureSpec);
		}

		public class ChildViewAddedEventArgs : EventArgs
		{
			public ChildViewAddedEventArgs (View parent, View child) { Parent = parent; Child = child; }
			public View Parent { get; }
			public View Child { get; }
		}

		public class ChildViewRemovedEventArgs : EventArgs
		{
			public ChildViewRemovedEventArgs (View parent, View child) { Parent = parent; Child = child; }
			public View Parent { get; }
			public View Child { get; }
		}

		[Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public LayoutParams (LayoutParams source) : this (source.Width, source.Height) { }

			public LayoutParams (Context c, IAttributeSet attrs)
			{
				// A missing layout_width or layout_height falls back to WrapContent here; Android
				// throws.
				Width = attrs?.GetLayoutDimension ("layout_width") ?? WrapContent;
				Height = attrs?.GetLayoutDimension ("layout_height") ?? WrapContent;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}

		[Register ("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
		public class MarginLayoutParams : LayoutParams
		{
			protected MarginLayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public MarginLayoutParams (int width, int height) : base (width, height) { }

			public MarginLayoutParams (LayoutParams source) : base (source)
			{
				if (source is MarginLayoutParams m)
					SetMargins (m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
			}

			/// <summary>
			/// Margin attributes are not read here; Android fills them from layout_margin and its
			/// sides.
			/// </summary>
			public MarginLayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }

			public int LeftMargin { get; set; }

			public int TopMargin { get; set; }

			public int RightMargin { get; set; }

			public int BottomMargin { get; set; }

			public int MarginStart { get => LeftMargin; set => LeftMargin = value; }

			public int MarginEnd { get => RightMargin; set => RightMargin = value; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}
}
