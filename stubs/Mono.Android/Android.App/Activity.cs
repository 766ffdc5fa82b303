// Stand-in for Android.App.Activity (Mono.Android): a screen. Started through an intent it is
// created and taken through OnCreate, OnStart and OnResume (see ActivityThread); SetContentView
// inflates its layout into a tree of views that FindViewById searches. Nothing draws.
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : ContextThemeWrapper, LayoutInflater.IFactory2
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/app/Activity", typeof (Activity));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		Window window;

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Activity () { }

		public Intent Intent { get; set; }

		public Window Window => window ??= new Window (this);

		public WindowManager WindowManager => WindowManager.Instance;

		public LayoutInflater LayoutInflater => LayoutInflater.From (this);

		/// <summary>A view for a layout element that the activity makes itself (none here; a fragment
		/// activity places its fragments).</summary>
		public virtual View OnCreateView (View parent, string name, Context context, Android.Util.IAttributeSet attrs) => OnCreateView (name, context, attrs);

		public virtual View OnCreateView (string name, Context context, Android.Util.IAttributeSet attrs) => null;

		public virtual MenuInflater MenuInflater => new MenuInflater (this);

		public Application Application => ApplicationContext as Application;

		public ComponentName ComponentName => new ComponentName (this, GetType ());

		public string Title { get; set; }

		public ScreenOrientation RequestedOrientation { get; set; }

		public View CurrentFocus { get; internal set; }

		public bool IsFinishing { get; internal set; }

		public bool IsDestroyed { get; internal set; }

		public bool IsChangingConfigurations => false;

		/// <summary>Whether this is the bottom activity of the back stack.</summary>
		public bool IsTaskRoot => ActivityThread.Activities.FirstOrDefault () == this;

		public virtual bool OnSearchRequested () => false;

		public virtual void StartSearch (string initialQuery, bool selectInitialQuery, Bundle appSearchData, bool globalSearch) { }

		internal ActivityState State { get; set; }

		internal Result ResultCode { get; private set; } = Result.Canceled;

		internal Intent ResultData { get; private set; }

		internal Activity Caller { get; set; }

		internal int RequestCode { get; set; } = -1;

		public Activity Parent => null;

		protected virtual void OnCreate (Bundle savedInstanceState) { }

		protected virtual void OnPostCreate (Bundle savedInstanceState) { }

		protected virtual void OnStart () { }

		protected virtual void OnRestart () { }

		protected virtual void OnResume () { }

		protected virtual void OnPostResume () { }

		protected virtual void OnPause () { }

		protected virtual void OnStop () { }

		protected virtual void OnDestroy () { }

		protected virtual void OnNewIntent (Intent intent) { }

		protected virtual void OnSaveInstanceState (Bundle outState) { }

		protected virtual void OnRestoreInstanceState (Bundle savedInstanceState) { }

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Permission [] grantResults) { }

		public virtual void OnConfigurationChanged (Configuration newConfig) { }

		public virtual void OnWindowFocusChanged (bool hasFocus) { }

		public virtual void OnAttachedToWindow () { }

		public virtual void OnUserInteraction () { }

		public virtual void OnLowMemory () { }

		public virtual void OnTrimMemory (TrimMemory level) { }

		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;

		public virtual bool OnPrepareOptionsMenu (IMenu menu) => true;

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		public virtual void InvalidateOptionsMenu () { }

		/// <summary>
		/// Back calls OnBackPressed on key down here, unlike Android, which tracks the down event
		/// and calls it when the key comes up.
		/// </summary>
		public virtual bool OnKeyDown (Keycode keyCode, KeyEvent e)
		{
			if (keyCode == Keycode.Back) {
				OnBackPressed ();
				return true;
			}
			return false;
		}

		public virtual bool OnKeyUp (Keycode keyCode, KeyEvent e) => false;

		public virtual bool DispatchTouchEvent (MotionEvent ev)
		{
			OnUserInteraction ();
			return Window.DecorView.DispatchTouchEvent (ev);
		}

		public virtual bool DispatchKeyEvent (KeyEvent e)
		{
			OnUserInteraction ();
			return Window.DecorView.DispatchKeyEvent (e) || (e.Action == KeyEventActions.Down ? OnKeyDown (e.KeyCode, e) : OnKeyUp (e.KeyCode, e));
		}

		/// <summary>Back: the activity finishes.</summary>
		public virtual void OnBackPressed () => Finish ();

		public virtual void OnContentChanged () { }

		// content

		public virtual void SetContentView (int layoutResID)
		{
			Window.SetContentView (layoutResID);
			OnContentChanged ();
		}

		public virtual void SetContentView (View view)
		{
			Window.SetContentView (view);
			OnContentChanged ();
		}

		public virtual void SetContentView (View view, ViewGroup.LayoutParams @params)
		{
			view.LayoutParameters = @params;
			SetContentView (view);
		}

		public virtual void AddContentView (View view, ViewGroup.LayoutParams @params) => Window.AddContentView (view, @params);

		public T FindViewById<T> (int id) where T : View => Window.FindViewById (id) as T;

		public View FindViewById (int id) => Window.FindViewById (id);

		// results, finishing and other activities

		public void SetResult (Result resultCode) => SetResult (resultCode, null);

		public void SetResult (Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public virtual void Finish () => ActivityThread.Finish (this);

		public void FinishAffinity () => ActivityThread.FinishAffinity (this);

		/// <summary>
		/// Only finishes the activity here; the task is not removed, unlike Android.
		/// </summary>
		public void FinishAndRemoveTask () => Finish ();

		/// <summary>
		/// Always true here and nothing moves, unlike Android, which returns false when nonRoot is
		/// false and the activity is not the task root.
		/// </summary>
		public bool MoveTaskToBack (bool nonRoot) => true;

		public void Recreate () => ActivityThread.Recreate (this);

		public virtual void StartActivityForResult (Intent intent, int requestCode) => ActivityThread.StartActivity (this, intent, requestCode, null);

		/// <summary>
		/// The options bundle is dropped here.
		/// </summary>
		public virtual void StartActivityForResult (Intent intent, int requestCode, Bundle options) => StartActivityForResult (intent, requestCode);

		public void StartActivityForResult (Type activityType, int requestCode) => StartActivityForResult (new Intent (this, activityType), requestCode);

		internal void DeliverResult (int requestCode, Result resultCode, Intent data) => OnActivityResult (requestCode, resultCode, data);

		public void OverridePendingTransition (int enterAnim, int exitAnim) { }

		/// <summary>Every permission is granted on the stand-in device: the result comes back at once.</summary>
		public void RequestPermissions (string [] permissions, int requestCode)
		{
			var results = permissions.Select (p => CheckSelfPermission (p)).ToArray ();
			OnRequestPermissionsResult (requestCode, permissions, results);
		}

		public bool ShouldShowRequestPermissionRationale (string permission) => false;

		/// <summary>
		/// Runs the action at once on the calling thread here, unlike Android, which posts it to
		/// the UI thread when called from another thread.
		/// </summary>
		public void RunOnUiThread (Action action) => action ();

		public void RunOnUiThread (Java.Lang.IRunnable action) => action.Run ();

		/// <summary>
		/// OnPostCreate follows OnCreate at once here, unlike Android, which calls it after
		/// OnStart.
		/// </summary>
		internal void PerformCreate (Bundle savedInstanceState)
		{
			OnCreate (savedInstanceState);
			OnPostCreate (savedInstanceState);
		}

		internal void PerformStart () => OnStart ();

		internal void PerformRestart () => OnRestart ();

		internal void PerformResume ()
		{
			OnResume ();
			OnPostResume ();
		}

		internal void PerformPause () => OnPause ();

		internal void PerformStop () => OnStop ();

		internal void PerformDestroy () => OnDestroy ();

		internal void PerformNewIntent (Intent intent) => OnNewIntent (intent);
	}
}
