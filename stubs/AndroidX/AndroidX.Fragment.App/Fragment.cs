// Stand-in for AndroidX.Fragment.App.Fragment (AndroidX): a piece of a screen's interface, added to an
// activity by its FragmentManager. The manager takes it through OnAttach, OnCreate, OnCreateView
// (its view goes into the container view of the given id), OnViewCreated, OnActivityCreated,
// OnStart and OnResume as far as the host activity has got, and back down when it is removed.
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Lifecycle;
using Java.Interop;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
	public class Fragment : Java.Lang.Object, ILifecycleOwner
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/fragment/app/Fragment", typeof (Fragment));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Fragment () { }

		internal FragmentState State { get; set; } = FragmentState.Initializing;

		internal FragmentManager Manager { get; set; }

		internal FragmentManager childManager;

		public FragmentActivity Activity => Host as FragmentActivity;

		internal Context Host { get; set; }

		public Context Context => Host;

		public Bundle Arguments { get; set; }

		public View View { get; internal set; }

		public int Id { get; internal set; }

		public string Tag { get; internal set; }

		public Fragment ParentFragment => Manager?.Parent;

		public FragmentManager FragmentManager => Manager;

		public FragmentManager ParentFragmentManager => Manager ?? throw new Java.Lang.IllegalStateException ($"Fragment {this} not associated with a fragment manager.");

		public FragmentManager ChildFragmentManager => childManager ??= new FragmentManager (this);

		public bool IsAdded => Host != null && !IsRemoving;

		public bool IsDetached { get; internal set; }

		public bool IsRemoving { get; internal set; }

		public bool IsHidden { get; internal set; }

		public bool IsResumed => State == FragmentState.Resumed;

		public bool IsVisible => IsAdded && !IsHidden && View != null && View.Visibility == ViewStates.Visible;

		/// <summary>
		/// Always false here; AndroidX returns true once the fragment's state has been saved.
		/// </summary>
		public bool IsStateSaved => false;

		public bool UserVisibleHint { get; set; } = true;

		public bool RetainInstance { get; set; }

		public bool HasOptionsMenu { get; set; }

		public void SetHasOptionsMenu (bool hasMenu) => HasOptionsMenu = hasMenu;

		public Resources Resources => RequireContext ().Resources;

		/// <summary>The fragment's inflater: a <fragment> element of its layout becomes a child fragment.</summary>
		public LayoutInflater LayoutInflater {
			get {
				var inflater = LayoutInflater.From (RequireContext ()).CloneInContext (RequireContext ());
				inflater.PrivateFactory = new FragmentTagFactory (ChildFragmentManager);
				return inflater;
			}
		}

		/// <summary>The inflater the manager makes the fragment's view with, asked for just before OnCreateView.</summary>
		public virtual LayoutInflater OnGetLayoutInflater (Bundle savedInstanceState) => LayoutInflater;

		internal ViewGroup LayoutContainer { get; set; }

		/// <summary>
		/// The fragment's state changes here never move this registry, unlike AndroidX, where a
		/// fragment's Lifecycle follows its own callbacks.
		/// </summary>
		public global::AndroidX.Lifecycle.Lifecycle Lifecycle => lifecycle ??= new LifecycleRegistry (this);

		LifecycleRegistry lifecycle;

		/// <summary>
		/// The fragment itself here; AndroidX gives a separate owner tied to the view's lifetime,
		/// which is unavailable while there is no view.
		/// </summary>
		public ILifecycleOwner ViewLifecycleOwner => this;

		public FragmentActivity RequireActivity () => Activity ?? throw new Java.Lang.IllegalStateException ($"Fragment {this} not attached to an activity.");

		public Context RequireContext () => Context ?? throw new Java.Lang.IllegalStateException ($"Fragment {this} not attached to a context.");

		public View RequireView () => View ?? throw new Java.Lang.IllegalStateException ($"Fragment {this} did not return a View from onCreateView() or this was called before onCreateView().");

		public Fragment RequireParentFragment () => ParentFragment ?? throw new Java.Lang.IllegalStateException ($"Fragment {this} is not a child Fragment.");

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);

		public void StartActivity (Intent intent) => RequireContext ().StartActivity (intent);

		public void StartActivityForResult (Intent intent, int requestCode) => RequireActivity ().StartActivityForResult (intent, requestCode);

		/// <summary>
		/// No request is shown here: the current CheckSelfPermission results are reported at once,
		/// where AndroidX asks the system and reports its answer later.
		/// </summary>
		public void RequestPermissions (string [] permissions, int requestCode) =>
			OnRequestPermissionsResult (requestCode, permissions, permissions.Select (p => RequireContext ().CheckSelfPermission (p)).ToArray ());

		public virtual void OnAttach (Context context) { }

		public virtual void OnCreate (Bundle savedInstanceState) { }

		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

		public virtual void OnViewCreated (View view, Bundle savedInstanceState) { }

		public virtual void OnActivityCreated (Bundle savedInstanceState) { }

		public virtual void OnViewStateRestored (Bundle savedInstanceState) { }

		public virtual void OnStart () { }

		public virtual void OnResume () { }

		public virtual void OnPause () { }

		public virtual void OnStop () { }

		public virtual void OnDestroyView () { }

		public virtual void OnDestroy () { }

		public virtual void OnDetach () { }

		public virtual void OnSaveInstanceState (Bundle outState) { }

		public virtual void OnHiddenChanged (bool hidden) { }

		public virtual void OnConfigurationChanged (Configuration newConfig) { }

		public virtual void OnActivityResult (int requestCode, int resultCode, Intent data) { }

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Android.Content.PM.Permission [] grantResults) { }

		public virtual void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater) { }

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		public virtual void OnPrepareOptionsMenu (IMenu menu) { }

		public virtual void OnLowMemory () { }

		public virtual void SetMenuVisibility (bool menuVisible) { }

		public override string ToString () => $"{GetType ().Name}{{{Tag}}}";
	}
}
