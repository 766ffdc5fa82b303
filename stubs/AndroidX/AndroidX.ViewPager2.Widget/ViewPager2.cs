// Stand-in for AndroidX.ViewPager2.Widget.ViewPager2 (AndroidX): pages from a recycler adapter, one
// current; changing the current page tells the page change callbacks.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace AndroidX.ViewPager2.Widget
{
	[Register ("androidx/viewpager2/widget/ViewPager2", DoNotGenerateAcw = true)]
	public sealed class ViewPager2 : ViewGroup
	{
		public const int OrientationHorizontal = 0;
		public const int OrientationVertical = 1;
		public const int OffscreenPageLimitDefault = -1;

		readonly AndroidX.RecyclerView.Widget.RecyclerView recycler;
		readonly List<OnPageChangeCallback> callbacks = new ();
		int current;

		public ViewPager2 (Context context) : this (context, null) { }

		public ViewPager2 (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			recycler = new AndroidX.RecyclerView.Widget.RecyclerView (context) { Id = GenerateViewId () };
			recycler.SetLayoutManager (new LinearLayoutManager (context, LinearLayoutManager.Horizontal, false));
			AddView (recycler);
		}

		public ViewPager2 (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public AndroidX.RecyclerView.Widget.RecyclerView.Adapter Adapter {
			get => recycler.GetAdapter ();
			set {
				recycler.SetAdapter (value);
				current = 0;
			}
		}

		/// <summary>
		/// Only stored here: the recycler stays horizontal, unlike AndroidX, where setting the
		/// orientation changes the layout manager.
		/// </summary>
		public int Orientation { get; set; }

		/// <summary>
		/// Any value is kept here, unlike AndroidX, which throws for a value below 1 other than the
		/// default.
		/// </summary>
		public int OffscreenPageLimit { get; set; } = OffscreenPageLimitDefault;

		public bool UserInputEnabled { get; set; } = true;

		public bool IsUserInputEnabled => UserInputEnabled;

		public int ScrollState { get; private set; }

		public IPageTransformer PageTransformer { get; private set; }

		public int CurrentItem {
			get => current;
			set => SetCurrentItem (value, true);
		}

		/// <summary>
		/// The smooth scroll flag is ignored here, and the recycler jumps to the page.
		/// </summary>
		public void SetCurrentItem (int item, bool smoothScroll)
		{
			var count = Adapter?.ItemCount ?? 0;
			if (count == 0)
				return;
			item = Math.Clamp (item, 0, count - 1);
			if (item == current)
				return;
			current = item;
			recycler.ScrollToPosition (item);
			foreach (var c in callbacks.ToArray ())
				c.OnPageSelected (item);
		}

		public void RegisterOnPageChangeCallback (OnPageChangeCallback callback) => callbacks.Add (callback);

		public void UnregisterOnPageChangeCallback (OnPageChangeCallback callback) => callbacks.Remove (callback);

		public void SetPageTransformer (IPageTransformer transformer) => PageTransformer = transformer;

		public void AddItemDecoration (AndroidX.RecyclerView.Widget.RecyclerView.ItemDecoration decor) => recycler.AddItemDecoration (decor);

		public View GetChildAtRecycler (int index) => recycler.GetChildAt (index);

		[Register ("androidx/viewpager2/widget/ViewPager2$OnPageChangeCallback", DoNotGenerateAcw = true)]
		public abstract class OnPageChangeCallback : Java.Lang.Object
		{
			public virtual void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels) { }

			public virtual void OnPageSelected (int position) { }

			public virtual void OnPageScrollStateChanged (int state) { }
		}

		[Register ("androidx/viewpager2/widget/ViewPager2$PageTransformer", "", "AndroidX.ViewPager2.Widget.ViewPager2/IPageTransformerInvoker")]
		public interface IPageTransformer : IJavaObject
		{
			void TransformPage (View page, float position);
		}
	}
}
