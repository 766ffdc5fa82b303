// Stand-in for Android.Widget.AdapterView (Mono.Android): a view group whose children come from an
// adapter: setting the adapter (or a change it reports) makes a child view for each item. Clicking
// an item (PerformItemClick) raises ItemClick; selecting one raises ItemSelected.
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract class AdapterView : ViewGroup
	{
		IOnItemClickListener itemClickListener;
		IOnItemSelectedListener itemSelectedListener;
		int selected = InvalidPosition;

		public const int InvalidPosition = -1;

		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AdapterView (Context context) : base (context) { }

		public AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AdapterView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		public event EventHandler<NothingSelectedEventArgs> NothingSelected;

		internal abstract IAdapter RawAdapter { get; }

		public int Count => RawAdapter?.Count ?? 0;

		public int SelectedItemPosition => selected;

		public long SelectedItemId => selected == InvalidPosition ? long.MinValue : RawAdapter.GetItemId (selected);

		public Java.Lang.Object SelectedItem => selected == InvalidPosition || RawAdapter == null ? null : RawAdapter.GetItem (selected);

		public Java.Lang.Object GetItemAtPosition (int position) => RawAdapter?.GetItem (position);

		public long GetItemIdAtPosition (int position) => RawAdapter?.GetItemId (position) ?? long.MinValue;

		public int GetPositionForView (View view)
		{
			for (var v = view; v != null; v = v.Parent as View)
				if (v.Parent == this)
					return IndexOfChild (v);
			return InvalidPosition;
		}

		public void SetOnItemClickListener (IOnItemClickListener listener) => itemClickListener = listener;

		public void SetOnItemSelectedListener (IOnItemSelectedListener listener) => itemSelectedListener = listener;

		public IOnItemClickListener OnItemClickListener { get => itemClickListener; set => itemClickListener = value; }

		public IOnItemSelectedListener OnItemSelectedListener { get => itemSelectedListener; set => itemSelectedListener = value; }

		/// <summary>An item is clicked: the listener and ItemClick handlers hear it.</summary>
		public bool PerformItemClick (View view, int position, long id)
		{
			bool handled = false;
			if (itemClickListener != null) {
				itemClickListener.OnItemClick (this, view, position, id);
				handled = true;
			}
			if (ItemClick != null) {
				ItemClick (this, new ItemClickEventArgs (this, view, position, id));
				handled = true;
			}
			return handled;
		}

		public bool PerformItemLongClick (View view, int position, long id)
		{
			var e = new ItemLongClickEventArgs (false, this, view, position, id);
			ItemLongClick?.Invoke (this, e);
			return e.Handled;
		}

		public virtual void SetSelection (int position)
		{
			if (position == selected)
				return;
			selected = position;
			if (position == InvalidPosition) {
				itemSelectedListener?.OnNothingSelected (this);
				NothingSelected?.Invoke (this, new NothingSelectedEventArgs (this));
				return;
			}
			// The child at index position is taken as the item's view, which holds here only
			// because Populate makes one child per item from the first; on Android a list's child
			// indexes start at its first visible item.
			var view = GetChildAt (position);
			var id = GetItemIdAtPosition (position);
			itemSelectedListener?.OnItemSelected (this, view, position, id);
			ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, view, position, id));
		}

		/// <summary>Makes a child view for each item of the adapter.</summary>
		internal void Populate ()
		{
			// Every item gets its own new child at once, with a null convertView, so no view is
			// ever reused; on Android, subclasses such as ListView create children only for the
			// items on screen and recycle them.
			RemoveAllViews ();
			var adapter = RawAdapter;
			if (adapter == null)
				return;
			for (int i = 0; i < adapter.Count; i++) {
				var child = adapter.GetView (i, null, this);
				if (child != null) {
					if (child.Parent is ViewGroup old)
						old.RemoveView (child);
					child.Click += (s, e) => PerformItemClick ((View) s, IndexOfChild ((View) s), GetItemIdAtPosition (IndexOfChild ((View) s)));
					AddView (child);
				}
			}
			// A selection past the new end is dropped silently here, while on Android a selection
			// lost to a data change is reported through OnNothingSelected.
			if (selected >= adapter.Count)
				selected = InvalidPosition;
		}

		internal sealed class Observer : DataSetObserver
		{
			readonly AdapterView view;

			public Observer (AdapterView view) { this.view = view; }

			public override void OnChanged () => view.Populate ();

			public override void OnInvalidated () => view.Populate ();
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemLongClickEventArgs : EventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
			public bool Handled { get; set; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class NothingSelectedEventArgs : EventArgs
		{
			public NothingSelectedEventArgs (AdapterView parent) { Parent = parent; }
			public AdapterView Parent { get; }
		}

		[Register ("android/widget/AdapterView$OnItemClickListener", "", "Android.Widget.AdapterView/IOnItemClickListenerInvoker")]
		public interface IOnItemClickListener : IJavaObject
		{
			void OnItemClick (AdapterView parent, View view, int position, long id);
		}

		[Register ("android/widget/AdapterView$OnItemSelectedListener", "", "Android.Widget.AdapterView/IOnItemSelectedListenerInvoker")]
		public interface IOnItemSelectedListener : IJavaObject
		{
			void OnItemSelected (AdapterView parent, View view, int position, long id);
			void OnNothingSelected (AdapterView parent);
		}
	}

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		T adapter;
		Observer observer;

		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AdapterView (Context context) : base (context) { }

		public AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AdapterView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		internal override IAdapter RawAdapter => adapter;

		public virtual T Adapter {
			get => adapter;
			set {
				if (adapter != null && observer != null)
					adapter.UnregisterDataSetObserver (observer);
				adapter = value;
				if (adapter != null)
					adapter.RegisterDataSetObserver (observer ??= new Observer (this));
				Populate ();
			}
		}
	}
}
