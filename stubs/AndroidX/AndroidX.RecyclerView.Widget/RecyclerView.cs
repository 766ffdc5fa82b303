// Stand-in for AndroidX.RecyclerView.Widget.RecyclerView (AndroidX): a list whose rows come from an
// adapter. Nothing scrolls or recycles: setting the adapter, or a change it reports, makes a view
// holder for every item (OnCreateViewHolder, then OnBindViewHolder) and puts its view in the list.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
	public partial class RecyclerView : ViewGroup
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/recyclerview/widget/RecyclerView", typeof (RecyclerView));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public RecyclerView (Context context) : base (context) { }

		public RecyclerView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public RecyclerView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public const int NoPosition = -1;
		public const int ScrollStateIdle = 0;
		public const int ScrollStateDragging = 1;
		public const int ScrollStateSettling = 2;
		public const int Horizontal = 0;
		public const int Vertical = 1;

		Adapter adapter;
		LayoutManager layout;
		readonly List<ViewHolder> holders = new ();
		/// <summary>
		/// Held only for counting and lookup; this stub never draws them or applies their offsets.
		/// </summary>
		readonly List<ItemDecoration> decorations = new ();
		readonly List<OnScrollListener> scrollListeners = new ();
		AdapterObserver observer;

		/// <summary>
		/// Never set here, so it stays idle even while ScrollToPosition runs.
		/// </summary>
		public int ScrollState { get; private set; }

		public bool HasFixedSize { get; private set; }

		public void SetHasFixedSize (bool hasFixedSize) => HasFixedSize = hasFixedSize;

		public bool NestedScrollingEnabled { get; set; } = true;

		/// <summary>
		/// Null until set in this stub; AndroidX starts with a default item animator.
		/// </summary>
		public ItemAnimator Animator { get; private set; }

		public void SetItemAnimator (ItemAnimator animator) => Animator = animator;

		public int ItemDecorationCount => decorations.Count;

		public Adapter GetAdapter () => adapter;

		public virtual void SetAdapter (Adapter adapter)
		{
			if (this.adapter != null && observer != null)
				this.adapter.UnregisterAdapterDataObserver (observer);
			this.adapter?.OnDetachedFromRecyclerView (this);
			this.adapter = adapter;
			if (adapter != null) {
				adapter.RegisterAdapterDataObserver (observer ??= new AdapterObserver (this));
				adapter.OnAttachedToRecyclerView (this);
			}
			Populate ();
		}

		public LayoutManager GetLayoutManager () => layout;

		/// <summary>
		/// Accepts a layout manager already in use by another list; AndroidX throws then.
		/// </summary>
		public virtual void SetLayoutManager (LayoutManager layout)
		{
			this.layout = layout;
			if (layout != null)
				layout.Recycler = this;
		}

		public void AddItemDecoration (ItemDecoration decor) => decorations.Add (decor);

		public void AddItemDecoration (ItemDecoration decor, int index) => decorations.Insert (index, decor);

		public void RemoveItemDecoration (ItemDecoration decor) => decorations.Remove (decor);

		public ItemDecoration GetItemDecorationAt (int index) => decorations [index];

		public void AddOnScrollListener (OnScrollListener listener) => scrollListeners.Add (listener);

		public void RemoveOnScrollListener (OnScrollListener listener) => scrollListeners.Remove (listener);

		public void ClearOnScrollListeners () => scrollListeners.Clear ();


		/// <summary>Scrolls so the item at <paramref name="position"/> comes first; the scroll listeners hear it.</summary>
		public virtual void ScrollToPosition (int position)
		{
			if (layout != null)
				layout.FirstVisible = Math.Max (0, Math.Min (position, (adapter?.ItemCount ?? 1) - 1));
			foreach (var l in scrollListeners.ToArray ()) {
				l.OnScrolled (this, 0, 0);
				l.OnScrollStateChanged (this, ScrollStateIdle);
			}
		}

		/// <summary>
		/// Jumps at once here; AndroidX animates the scroll.
		/// </summary>
		public virtual void SmoothScrollToPosition (int position) => ScrollToPosition (position);

		public void SmoothScrollBy (int dx, int dy) => ScrollBy (dx, dy);

		/// <summary>
		/// Every item has a holder here, so any position in range finds one; AndroidX gives null
		/// for items not laid out.
		/// </summary>
		public ViewHolder FindViewHolderForAdapterPosition (int position) => holders.FirstOrDefault (h => h.position == position);

		public ViewHolder FindViewHolderForLayoutPosition (int position) => FindViewHolderForAdapterPosition (position);

		/// <summary>
		/// Gives null for a view not in the list; AndroidX throws for a view whose parent is
		/// another view.
		/// </summary>
		public ViewHolder GetChildViewHolder (View child) => holders.FirstOrDefault (h => h.ItemView == child);

		public int GetChildAdapterPosition (View child) => GetChildViewHolder (child)?.position ?? NoPosition;

		public int GetChildLayoutPosition (View child) => GetChildAdapterPosition (child);

		/// <summary>
		/// Always null in this stub; AndroidX gives the child at that point.
		/// </summary>
		public View FindChildViewUnder (float x, float y) => null;

		/// <summary>The scrolled range in pixels: the rows' heights added up; the extent is the list's height.</summary>
		public virtual int ComputeVerticalScrollRange () => Enumerable.Range (0, ChildCount).Sum (i => GetChildAt (i).Height);

		public virtual int ComputeVerticalScrollOffset () => ScrollY;

		public virtual int ComputeVerticalScrollExtent () => Height;

		/// <summary>
		/// Makes and binds a holder for every item of the adapter, then puts their views in the list in
		/// place of the old ones; one change at a time, as the phone's main thread takes them.
		/// </summary>
		void Populate ()
		{
			lock (holders) {
				var made = new List<ViewHolder> ();
				for (int i = 0; adapter != null && i < adapter.ItemCount; i++) {
					var type = adapter.GetItemViewType (i);
					var holder = adapter.OnCreateViewHolder (this, type);
					holder.ItemViewType = type;
					holder.owner = this;
					holder.position = i;
					holder.ItemId = adapter.HasStableIds ? adapter.GetItemId (i) : NoPosition;
					adapter.OnBindViewHolder (holder, i, new List<Java.Lang.Object> ());
					made.Add (holder);
				}
				// Old holders are recycled without OnViewDetachedFromWindow, which AndroidX calls
				// as each view leaves the window.
				foreach (var holder in holders)
					adapter?.OnViewRecycled (holder);
				holders.Clear ();
				RemoveAllViews ();
				foreach (var holder in made) {
					holders.Add (holder);
					// A view that already has a parent is moved here; AndroidX throws when
					// OnCreateViewHolder gives a view that is already attached.
					if (holder.ItemView.Parent is ViewGroup old)
						old.RemoveView (holder.ItemView);
					AddView (holder.ItemView);
					adapter.OnViewAttachedToWindow (holder);
				}
			}
		}

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		sealed class AdapterObserver : AdapterDataObserver
		{
			readonly RecyclerView view;

			public AdapterObserver (RecyclerView view) { this.view = view; }

			public override void OnChanged () => view.Populate ();

			public override void OnItemRangeChanged (int positionStart, int itemCount) => view.Populate ();

			public override void OnItemRangeInserted (int positionStart, int itemCount) => view.Populate ();

			public override void OnItemRangeRemoved (int positionStart, int itemCount) => view.Populate ();

			public override void OnItemRangeMoved (int fromPosition, int toPosition, int itemCount) => view.Populate ();
		}

		public class ScrollEventArgs : EventArgs
		{
			public ScrollEventArgs (RecyclerView recyclerView, int dx, int dy) { RecyclerView = recyclerView; Dx = dx; Dy = dy; }
			public RecyclerView RecyclerView { get; }
			public int Dx { get; }
			public int Dy { get; }
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
		public abstract class ViewHolder : Java.Lang.Object
		{
			internal RecyclerView owner;
			internal int position = NoPosition;

			protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			protected ViewHolder (View itemView)
			{
				ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException ("itemView may not be null");
			}

			public View ItemView { get; }

			public int ItemViewType { get; internal set; }

			public long ItemId { get; internal set; } = NoPosition;

			public int AdapterPosition => position;

			public int BindingAdapterPosition => position;

			public int AbsoluteAdapterPosition => position;

			public int LayoutPosition => position;

			public int OldPosition => NoPosition;

			public bool IsRecyclable { get; set; } = true;

			public void SetIsRecyclable (bool recyclable) => IsRecyclable = recyclable;
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$Adapter", DoNotGenerateAcw = true)]
		public abstract class Adapter : Java.Lang.Object
		{
			readonly List<AdapterDataObserver> observers = new ();

			protected Adapter () { }

			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public abstract int ItemCount { get; }

			/// <summary>
			/// Can change at any time here; AndroidX throws if it changes while observers are
			/// registered.
			/// </summary>
			public bool HasStableIds { get; set; }

			public virtual long GetItemId (int position) => NoPosition;

			public virtual int GetItemViewType (int position) => 0;

			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);

			public abstract void OnBindViewHolder (ViewHolder holder, int position);

			public virtual void OnBindViewHolder (ViewHolder holder, int position, IList<Java.Lang.Object> payloads) => OnBindViewHolder (holder, position);

			public virtual void OnViewRecycled (Java.Lang.Object holder) { }

			public virtual void OnViewAttachedToWindow (Java.Lang.Object holder) { }

			public virtual void OnViewDetachedFromWindow (Java.Lang.Object holder) { }

			public virtual void OnAttachedToRecyclerView (RecyclerView recyclerView) { }

			public virtual void OnDetachedFromRecyclerView (RecyclerView recyclerView) { }

			/// <summary>
			/// Duplicates are kept, and removing one that is not registered does nothing; AndroidX
			/// throws in both cases.
			/// </summary>
			public void RegisterAdapterDataObserver (AdapterDataObserver observer) => observers.Add (observer);

			public void UnregisterAdapterDataObserver (AdapterDataObserver observer) => observers.Remove (observer);

			public bool HasObservers => observers.Count > 0;

			void Notify (Action<AdapterDataObserver> call)
			{
				foreach (var o in observers.ToArray ())
					call (o);
			}

			public void NotifyDataSetChanged () => Notify (o => o.OnChanged ());

			public void NotifyItemChanged (int position) => Notify (o => o.OnItemRangeChanged (position, 1));

			/// <summary>
			/// The payload is dropped: binding always gets an empty payload list, unlike AndroidX.
			/// </summary>
			public void NotifyItemChanged (int position, Java.Lang.Object payload) => Notify (o => o.OnItemRangeChanged (position, 1));

			public void NotifyItemRangeChanged (int positionStart, int itemCount) => Notify (o => o.OnItemRangeChanged (positionStart, itemCount));

			public void NotifyItemInserted (int position) => Notify (o => o.OnItemRangeInserted (position, 1));

			public void NotifyItemRangeInserted (int positionStart, int itemCount) => Notify (o => o.OnItemRangeInserted (positionStart, itemCount));

			public void NotifyItemRemoved (int position) => Notify (o => o.OnItemRangeRemoved (position, 1));

			public void NotifyItemRangeRemoved (int positionStart, int itemCount) => Notify (o => o.OnItemRangeRemoved (positionStart, itemCount));

			public void NotifyItemMoved (int fromPosition, int toPosition) => Notify (o => o.OnItemRangeMoved (fromPosition, toPosition, 1));
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$AdapterDataObserver", DoNotGenerateAcw = true)]
		public abstract class AdapterDataObserver : Java.Lang.Object
		{
			public virtual void OnChanged () { }

			public virtual void OnItemRangeChanged (int positionStart, int itemCount) { }

			public virtual void OnItemRangeInserted (int positionStart, int itemCount) { }

			public virtual void OnItemRangeRemoved (int positionStart, int itemCount) { }

			public virtual void OnItemRangeMoved (int fromPosition, int toPosition, int itemCount) { }
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$LayoutManager", DoNotGenerateAcw = true)]
		public abstract class LayoutManager : Java.Lang.Object
		{
			internal RecyclerView Recycler { get; set; }

			internal int FirstVisible { get; set; }

			protected LayoutManager () { }

			protected LayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public int ItemCount => Recycler?.GetAdapter ()?.ItemCount ?? 0;

			public int ChildCount => Recycler?.ChildCount ?? 0;

			public int PaddingLeft => Recycler?.PaddingLeft ?? 0;

			public int PaddingTop => Recycler?.PaddingTop ?? 0;

			public View GetChildAt (int index) => Recycler?.GetChildAt (index);

			public View FindViewByPosition (int position) => Recycler?.FindViewHolderForAdapterPosition (position)?.ItemView;

			public int GetPosition (View view) => Recycler?.GetChildAdapterPosition (view) ?? NoPosition;

			public virtual bool CanScrollVertically () => false;

			public virtual bool CanScrollHorizontally () => false;

			public virtual void ScrollToPosition (int position) => Recycler?.ScrollToPosition (position);

			public virtual void SmoothScrollToPosition (RecyclerView recyclerView, State state, int position) => recyclerView.ScrollToPosition (position);

			public abstract LayoutParams GenerateDefaultLayoutParams ();

			public bool AutoMeasureEnabled { get; set; } = true;
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs) { }
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$State", DoNotGenerateAcw = true)]
		public class State : Java.Lang.Object
		{
			public int ItemCount { get; internal set; }
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$ItemDecoration", DoNotGenerateAcw = true)]
		public abstract class ItemDecoration : Java.Lang.Object
		{
			protected ItemDecoration () { }

			protected ItemDecoration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public virtual void GetItemOffsets (Rect outRect, View view, RecyclerView parent, State state) => outRect.Set (0, 0, 0, 0);

			public virtual void OnDraw (Canvas c, RecyclerView parent, State state) { }

			public virtual void OnDrawOver (Canvas c, RecyclerView parent, State state) { }
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$OnScrollListener", DoNotGenerateAcw = true)]
		public abstract class OnScrollListener : Java.Lang.Object
		{
			protected OnScrollListener () { }

			protected OnScrollListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public virtual void OnScrollStateChanged (RecyclerView recyclerView, int newState) { }

			public virtual void OnScrolled (RecyclerView recyclerView, int dx, int dy) { }
		}

		[Register ("androidx/recyclerview/widget/RecyclerView$ItemAnimator", DoNotGenerateAcw = true)]
		public abstract class ItemAnimator : Java.Lang.Object
		{
		}
	}
}
