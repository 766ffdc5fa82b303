// Stand-in for AndroidX.Fragment.App.FragmentPagerAdapter (AndroidX): fragment pages, as FragmentStatePagerAdapter.
using Android.Runtime;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentPagerAdapter", DoNotGenerateAcw = true)]
	public abstract class FragmentPagerAdapter : FragmentStatePagerAdapter
	{
		/// <summary>
		/// Destroyed pages are removed here, as in the state adapter; the library's
		/// FragmentPagerAdapter only detaches them.
		/// </summary>
		public FragmentPagerAdapter (FragmentManager fm) : base (fm) { }

		public FragmentPagerAdapter (FragmentManager fm, int behavior) : base (fm, behavior) { }
	}
}
