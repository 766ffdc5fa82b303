// Stand-in for AndroidX.ViewPager.Widget.PagerAdapter (AndroidX): the pages of a view pager.
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
	[Register ("androidx/viewpager/widget/PagerAdapter", DoNotGenerateAcw = true)]
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public const int PositionUnchanged = -1;
		public const int PositionNone = -2;

		readonly List<DataSetObserver> observers = new ();

		protected PagerAdapter () { }

		protected PagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int Count { get; }

		public abstract bool IsViewFromObject (View view, Java.Lang.Object @object);

		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position) => throw new Java.Lang.UnsupportedOperationException ("Required method instantiateItem was not overridden");

		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) => throw new Java.Lang.UnsupportedOperationException ("Required method destroyItem was not overridden");

		public virtual void StartUpdate (ViewGroup container) { }

		public virtual void FinishUpdate (ViewGroup container) { }

		public virtual void SetPrimaryItem (ViewGroup container, int position, Java.Lang.Object @object) { }

		public virtual int GetItemPosition (Java.Lang.Object @object) => PositionUnchanged;

		public virtual float GetPageWidth (int position) => 1f;

		public virtual Java.Lang.ICharSequence GetPageTitleFormatted (int position) => null;

		/// <summary>
		/// Accepts null and duplicate observers here, unlike AndroidX, which throws on either.
		/// </summary>
		public void RegisterDataSetObserver (DataSetObserver observer) => observers.Add (observer);

		/// <summary>
		/// Ignores an observer that was never registered here, unlike AndroidX, which throws.
		/// </summary>
		public void UnregisterDataSetObserver (DataSetObserver observer) => observers.Remove (observer);

		public virtual void NotifyDataSetChanged ()
		{
			// Calls observers in registration order here, whereas AndroidX calls the last
			// registered first.
			foreach (var o in observers.ToArray ())
				o.OnChanged ();
		}
	}
}
