// Stand-in for AndroidX.Fragment.App.FragmentStatePagerAdapter (AndroidX): view pager pages that are
// fragments, added to the pager's container through the fragment manager.
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentStatePagerAdapter", DoNotGenerateAcw = true)]
	public abstract class FragmentStatePagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
	{
		public const int BehaviorSetUserVisibleHint = 0;
		public const int BehaviorResumeOnlyCurrentFragment = 1;

		readonly FragmentManager manager;
		FragmentTransaction transaction;

		protected FragmentStatePagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentStatePagerAdapter (FragmentManager fm) : this (fm, BehaviorSetUserVisibleHint) { }

		/// <summary>
		/// The behavior is ignored in this stub; AndroidX uses it to cap the lifecycle of fragments
		/// that are off screen.
		/// </summary>
		public FragmentStatePagerAdapter (FragmentManager fm, int behavior)
		{
			manager = fm;
		}

		public abstract Fragment GetItem (int position);

		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			// GetItem runs for every page made and no saved state is restored, unlike AndroidX.
			var fragment = GetItem (position);
			(transaction ??= manager.BeginTransaction ()).Add (container.Id, fragment);
			return fragment;
		}

		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			if (@object is Fragment fragment)
				(transaction ??= manager.BeginTransaction ()).Remove (fragment);
		}

		public override void FinishUpdate (ViewGroup container)
		{
			var pending = transaction;
			transaction = null;
			pending?.Commit ();
		}

		public override bool IsViewFromObject (View view, Java.Lang.Object @object) => (@object as Fragment)?.View == view;
	}
}
