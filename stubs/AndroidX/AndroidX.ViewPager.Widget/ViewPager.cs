// Stand-in for AndroidX.ViewPager.Widget.ViewPager (AndroidX): pages from an adapter, one current.
// Setting the adapter (or a change it reports) instantiates every page; changing the current page
// tells the page change listeners.
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
	[Register ("androidx/viewpager/widget/ViewPager", DoNotGenerateAcw = true)]
	public class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		readonly List<Java.Lang.Object> pages = new ();
		readonly List<IOnPageChangeListener> listeners = new ();
		int current;
		Observer observer;

		protected ViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ViewPager (Context context) : base (context) { }

		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int PageMargin { get; set; }

		/// <summary>
		/// Values below 1 are kept as set here, unlike AndroidX, which raises them to 1.
		/// </summary>
		public int OffscreenPageLimit { get; set; } = 1;

		public IPageTransformer PageTransformer { get; private set; }

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public event EventHandler<PageScrolledEventArgs> PageScrolled;

		public event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;

		public virtual PagerAdapter Adapter {
			get => adapter;
			set {
				if (adapter != null) {
					adapter.UnregisterDataSetObserver (observer);
					DestroyPages ();
				}
				adapter = value;
				current = 0;
				if (adapter != null) {
					adapter.RegisterDataSetObserver (observer ??= new Observer (this));
					Populate ();
				}
			}
		}

		public virtual int CurrentItem {
			get => current;
			set => SetCurrentItem (value, true);
		}

		/// <summary>
		/// The smooth scroll flag is ignored here, unlike AndroidX, which animates to the new page
		/// when it is true.
		/// </summary>
		public void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count == 0)
				return;
			item = Math.Clamp (item, 0, adapter.Count - 1);
			if (item == current)
				return;
			current = item;
			if (current < pages.Count)
				adapter.SetPrimaryItem (this, current, pages [current]);
			foreach (var l in listeners.ToArray ())
				l.OnPageSelected (item);
			PageSelected?.Invoke (this, new PageSelectedEventArgs (item));
		}

		public void AddOnPageChangeListener (IOnPageChangeListener listener) => listeners.Add (listener);

		public void RemoveOnPageChangeListener (IOnPageChangeListener listener) => listeners.Remove (listener);

		public void ClearOnPageChangeListeners () => listeners.Clear ();

		/// <summary>
		/// The drawing order flag is ignored here, unlike AndroidX, which uses it to order how the
		/// pages draw.
		/// </summary>
		public void SetPageTransformer (bool reverseDrawingOrder, IPageTransformer transformer) => PageTransformer = transformer;

		void DestroyPages ()
		{
			adapter.StartUpdate (this);
			for (int i = 0; i < pages.Count; i++)
				adapter.DestroyItem (this, i, pages [i]);
			adapter.FinishUpdate (this);
			pages.Clear ();
		}

		void Populate ()
		{
			adapter.StartUpdate (this);
			for (int i = 0; i < adapter.Count; i++)
				pages.Add (adapter.InstantiateItem (this, i));
			if (current < pages.Count)
				adapter.SetPrimaryItem (this, current, pages [current]);
			adapter.FinishUpdate (this);
		}

		sealed class Observer : DataSetObserver
		{
			readonly ViewPager pager;

			public Observer (ViewPager pager) { this.pager = pager; }

			/// <summary>
			/// Every page is destroyed and made again here, and GetItemPosition is never asked,
			/// unlike AndroidX, which asks it of each page to keep, move or drop it.
			/// </summary>
			public override void OnChanged ()
			{
				pager.DestroyPages ();
				pager.Populate ();
				if (pager.current >= pager.adapter.Count)
					pager.current = Math.Max (0, pager.adapter.Count - 1);
			}
		}

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position) { Position = position; }
			public int Position { get; }
		}

		public class PageScrolledEventArgs : EventArgs
		{
			public PageScrolledEventArgs (int position, float positionOffset, int positionOffsetPixels) { Position = position; PositionOffset = positionOffset; PositionOffsetPixels = positionOffsetPixels; }
			public int Position { get; }
			public float PositionOffset { get; }
			public int PositionOffsetPixels { get; }
		}

		public class PageScrollStateChangedEventArgs : EventArgs
		{
			public PageScrollStateChangedEventArgs (int state) { State = state; }
			public int State { get; }
		}

		[Register ("androidx/viewpager/widget/ViewPager$OnPageChangeListener", "", "AndroidX.ViewPager.Widget.ViewPager/IOnPageChangeListenerInvoker")]
		public interface IOnPageChangeListener : IJavaObject
		{
			void OnPageScrollStateChanged (int state);
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected (int position);
		}

		[Register ("androidx/viewpager/widget/ViewPager$PageTransformer", "", "AndroidX.ViewPager.Widget.ViewPager/IPageTransformerInvoker")]
		public interface IPageTransformer : IJavaObject
		{
			void TransformPage (View page, float position);
		}
	}
}
