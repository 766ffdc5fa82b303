// Stand-in for AndroidX.ViewPager2.Adapter.FragmentStateAdapter (AndroidX): view pager 2 pages that are
// fragments: each page is a frame into which the page's fragment is added once the frame is attached.
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace AndroidX.ViewPager2.Adapter
{
	[Register ("androidx/viewpager2/adapter/FragmentStateAdapter", DoNotGenerateAcw = true)]
	public abstract class FragmentStateAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
	{
		readonly FragmentManager manager;
		readonly Dictionary<long, AndroidX.Fragment.App.Fragment> fragments = new ();

		protected FragmentStateAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentStateAdapter (FragmentActivity fragmentActivity) : this (fragmentActivity.SupportFragmentManager, fragmentActivity.Lifecycle) { }

		public FragmentStateAdapter (AndroidX.Fragment.App.Fragment fragment) : this (fragment.ChildFragmentManager, fragment.Lifecycle) { }

		/// <summary>
		/// The lifecycle is ignored here, unlike AndroidX, which watches it to manage the
		/// fragments.
		/// </summary>
		public FragmentStateAdapter (FragmentManager fragmentManager, AndroidX.Lifecycle.Lifecycle lifecycle)
		{
			manager = fragmentManager;
			HasStableIds = true;
		}

		public abstract AndroidX.Fragment.App.Fragment CreateFragment (int position);

		public override long GetItemId (int position) => position;

		public virtual bool ContainsItem (long itemId) => itemId >= 0 && itemId < ItemCount;

		public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType) =>
			new FragmentViewHolder (new FrameLayout (parent.Context) { Id = View.GenerateViewId () });

		public override void OnBindViewHolder (AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
		{
			var id = GetItemId (position);
			if (fragments.TryGetValue (id, out var old) && old.View?.Parent != holder.ItemView) {
				manager.BeginTransaction ().Remove (old).Commit ();
				fragments.Remove (id);
			}
			if (!fragments.ContainsKey (id))
				fragments [id] = CreateFragment (position);
			((FragmentViewHolder) holder).Pending = fragments [id];
		}

		public override void OnViewAttachedToWindow (Java.Lang.Object holder)
		{
			var viewHolder = (FragmentViewHolder) holder;
			var fragment = viewHolder.Pending;
			if (fragment == null || fragment.IsAdded)
				return;
			manager.BeginTransaction ().Add (viewHolder.ItemView.Id, fragment, "f" + viewHolder.ItemId).Commit ();
		}

		/// <summary>
		/// The fragment is removed without its state being saved, unlike AndroidX, which keeps the
		/// state to restore the fragment on a later bind.
		/// </summary>
		public override void OnViewRecycled (Java.Lang.Object holder)
		{
			var fragment = ((FragmentViewHolder) holder).Pending;
			if (fragment != null && fragment.IsAdded)
				manager.BeginTransaction ().Remove (fragment).Commit ();
			fragments.Remove (((FragmentViewHolder) holder).ItemId);
		}
	}

	[Register ("androidx/viewpager2/adapter/FragmentViewHolder", DoNotGenerateAcw = true)]
	public sealed class FragmentViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
	{
		internal FragmentViewHolder (FrameLayout container) : base (container) { }

		internal AndroidX.Fragment.App.Fragment Pending { get; set; }

		public FrameLayout Container => (FrameLayout) ItemView;
	}
}
