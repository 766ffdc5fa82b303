// Stand-in for AndroidX.Fragment.App.FragmentTransaction (AndroidX): a set of fragment operations,
// run at once on Commit.
using Android.Runtime;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentTransaction", DoNotGenerateAcw = true)]
	public abstract class FragmentTransaction : Java.Lang.Object
	{
		internal enum Op { Add, Replace, Remove, Hide, Show, Detach, Attach }

		internal readonly List<(Op op, Fragment fragment, int containerId, string tag)> Ops = new ();

		internal bool AddToBackStackRequested { get; private set; }

		internal string BackStackName { get; private set; }

		FragmentTransaction With (Op op, Fragment fragment, int containerId = 0, string tag = null)
		{
			Ops.Add ((op, fragment, containerId, tag));
			return this;
		}

		public FragmentTransaction Add (int containerViewId, Fragment fragment) => With (Op.Add, fragment, containerViewId);

		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) => With (Op.Add, fragment, containerViewId, tag);

		public FragmentTransaction Add (Fragment fragment, string tag) => With (Op.Add, fragment, 0, tag);

		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => With (Op.Replace, fragment, containerViewId);

		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag) => With (Op.Replace, fragment, containerViewId, tag);

		public FragmentTransaction Remove (Fragment fragment) => With (Op.Remove, fragment);

		public FragmentTransaction Hide (Fragment fragment) => With (Op.Hide, fragment);

		public FragmentTransaction Show (Fragment fragment) => With (Op.Show, fragment);

		public FragmentTransaction Detach (Fragment fragment) => With (Op.Detach, fragment);

		public FragmentTransaction Attach (Fragment fragment) => With (Op.Attach, fragment);

		public FragmentTransaction AddToBackStack (string name)
		{
			AddToBackStackRequested = true;
			BackStackName = name;
			return this;
		}

		/// <summary>
		/// Does nothing here; AndroidX throws if AddToBackStack was already called.
		/// </summary>
		public FragmentTransaction DisallowAddToBackStack () => this;

		/// <summary>
		/// Animations, transitions, reordering and the primary navigation fragment are all dropped
		/// here; AndroidX records them on the transaction.
		/// </summary>
		public FragmentTransaction SetCustomAnimations (int enter, int exit) => this;

		public FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit) => this;

		public FragmentTransaction SetTransition (int transit) => this;

		public FragmentTransaction SetReorderingAllowed (bool reorderingAllowed) => this;

		public FragmentTransaction SetPrimaryNavigationFragment (Fragment fragment) => this;

		public bool IsEmpty => Ops.Count == 0;

		public abstract int Commit ();

		public int CommitAllowingStateLoss () => Commit ();

		/// <summary>
		/// Runs as Commit here; AndroidX runs CommitNow at once and throws if the transaction was
		/// added to the back stack.
		/// </summary>
		public void CommitNow () => Commit ();

		public void CommitNowAllowingStateLoss () => Commit ();

		public const int TransitFragmentOpen = 4097;
		public const int TransitFragmentClose = 8194;
		public const int TransitFragmentFade = 4099;
	}
}
