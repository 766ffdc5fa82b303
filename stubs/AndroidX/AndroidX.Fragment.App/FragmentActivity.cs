// Stand-in for AndroidX.Fragment.App.FragmentActivity (AndroidX): an activity that hosts fragments; its
// lifecycle moves its fragments along with it.
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentActivity", DoNotGenerateAcw = true)]
	public class FragmentActivity : AndroidX.Activity.ComponentActivity
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/fragment/app/FragmentActivity", typeof (FragmentActivity));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentActivity () { }

		FragmentManager fragments;

		internal FragmentState FragmentHostState { get; private set; }

		public FragmentManager SupportFragmentManager => fragments ??= new FragmentManager (this);

		/// <summary>A <fragment> element of the activity's layout becomes a fragment of its manager.</summary>
		public override Android.Views.View OnCreateView (Android.Views.View parent, string name, Context context, Android.Util.IAttributeSet attrs) =>
			FragmentTagFactory.IsFragmentTag (name) ? new FragmentTagFactory (SupportFragmentManager).OnCreateView (parent, name, context, attrs) : base.OnCreateView (parent, name, context, attrs);

		void MoveFragments (FragmentState state)
		{
			FragmentHostState = state;
			fragments?.DispatchState (state);
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			MoveFragments (FragmentState.Created);
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			MoveFragments (FragmentState.ActivityCreated);
			MoveFragments (FragmentState.Started);
		}

		/// <summary>
		/// True from the resume until its end (OnPostResume): transactions committed meanwhile wait and
		/// then run together, as the phone runs them once the main thread is free.
		/// </summary>
		internal bool Resuming { get; private set; }

		protected override void OnResume ()
		{
			base.OnResume ();
			MoveFragments (FragmentState.Resumed);
			Resuming = true;
		}

		protected override void OnPostResume ()
		{
			base.OnPostResume ();
			Resuming = false;
			fragments?.ExecutePendingTransactions ();
		}

		protected override void OnPause ()
		{
			MoveFragments (FragmentState.Started);
			base.OnPause ();
		}

		protected override void OnStop ()
		{
			MoveFragments (FragmentState.ActivityCreated);
			base.OnStop ();
		}

		protected override void OnDestroy ()
		{
			MoveFragments (FragmentState.Initializing);
			base.OnDestroy ();
		}

		public override void OnConfigurationChanged (Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
			fragments?.DispatchConfigurationChanged (newConfig);
		}

		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			fragments?.DispatchActivityResult (requestCode, (int) resultCode, data);
		}

		/// <summary>Back: the fragment back stack pops first, else the activity finishes.</summary>
		public override void OnBackPressed ()
		{
			if (OnBackPressedDispatcher.HandleBack ())
				return;
			if (fragments != null && fragments.PopBackStackImmediate ())
				return;
			base.OnBackPressed ();
		}
	}
}
