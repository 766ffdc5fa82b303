// Stand-ins for Telerik's list view (com.telerik.widget.list): a recycler list with behaviors. An
// item reorder behavior tells its listeners of a drag from one position to another (Reorder, as
// the user would drag).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Com.Telerik.Widget.List
{
	[Register ("com/telerik/widget/list/ListViewHolder", DoNotGenerateAcw = true)]
	public class ListViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
	{
		public ListViewHolder (View itemView) : base (itemView) { }

		protected ListViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/telerik/widget/list/ListViewAdapter", DoNotGenerateAcw = true)]
	public class ListViewAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
	{
		readonly System.Collections.IList items;

		public ListViewAdapter (System.Collections.IList items)
		{
			this.items = items;
		}

		protected ListViewAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public override int ItemCount => items?.Count ?? 0;

		public object GetItem (int position) => items [position];

		public System.Collections.IList Items => items;

		public void Move (int from, int to)
		{
			var item = items [from];
			items.RemoveAt (from);
			items.Insert (to, item);
			NotifyItemMoved (from, to);
		}

		public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType) =>
			new ListViewHolder (new global::Android.Widget.TextView (parent.Context));

		public override void OnBindViewHolder (AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position) => OnBindListViewHolder ((ListViewHolder) holder, position);

		public virtual void OnBindListViewHolder (ListViewHolder holder, int position)
		{
			if (holder.ItemView is global::Android.Widget.TextView text)
				text.Text = items [position]?.ToString ();
		}
	}

	[Register ("com/telerik/widget/list/ListViewBehavior", DoNotGenerateAcw = true)]
	public abstract class ListViewBehavior : Java.Lang.Object
	{
		public RadListView Owner { get; internal set; }
	}

	[Register ("com/telerik/widget/list/ItemReorderBehavior", DoNotGenerateAcw = true)]
	public class ItemReorderBehavior : ListViewBehavior
	{
		readonly List<IItemReorderListener> listeners = new ();

		public void AddListener (IItemReorderListener listener) => listeners.Add (listener);

		public void RemoveListener (IItemReorderListener listener) => listeners.Remove (listener);

		/// <summary>The user drags the item at <paramref name="from"/> to <paramref name="to"/>.</summary>
		public void Reorder (int from, int to)
		{
			foreach (var l in listeners.ToArray ())
				l.OnReorderStarted (from);
			(Owner?.GetAdapter () as ListViewAdapter)?.Move (from, to);
			foreach (var l in listeners.ToArray ())
				l.OnReorderItem (from, to);
			foreach (var l in listeners.ToArray ())
				l.OnReorderFinished ();
		}

		[Register ("com/telerik/widget/list/ItemReorderBehavior$ItemReorderListener", "", "Com.Telerik.Widget.List.ItemReorderBehavior/IItemReorderListenerInvoker")]
		public interface IItemReorderListener : IJavaObject
		{
			void OnReorderStarted (int position);
			void OnReorderItem (int fromIndex, int toIndex);
			void OnReorderFinished ();
		}
	}

	[Register ("com/telerik/widget/list/RadListView", DoNotGenerateAcw = true)]
	public class RadListView : AndroidX.RecyclerView.Widget.RecyclerView
	{
		readonly List<ListViewBehavior> behaviors = new ();

		public RadListView (Context context) : this (context, null) { }

		public RadListView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			SetLayoutManager (new AndroidX.RecyclerView.Widget.LinearLayoutManager (context));
		}

		public RadListView (Context context, IAttributeSet attrs, int defStyle) : this (context, attrs) { }

		protected RadListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public IReadOnlyList<ListViewBehavior> Behaviors => behaviors;

		public void AddBehavior (ListViewBehavior behavior)
		{
			behavior.Owner = this;
			behaviors.Add (behavior);
		}

		public bool RemoveBehavior (ListViewBehavior behavior) => behaviors.Remove (behavior);
	}
}
