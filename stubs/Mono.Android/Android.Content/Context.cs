// Stand-in for Android.Content.Context (Mono.Android): the app's environment as a view or an activity
// sees it. One app runs here: its resources, files and services are the app's, and starting an
// activity creates it and takes it through its lifecycle (see Android.App.ActivityThread).
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/content/Context", typeof (Context));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected Context () { }

		public const string ActivityService = "activity";
		public const string AlarmService = "alarm";
		public const string ClipboardService = "clipboard";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string KeyguardService = "keyguard";
		public const string LayoutInflaterService = "layout_inflater";
		public const string LocationService = "location";
		public const string NotificationService = "notification";
		public const string PowerService = "power";
		public const string TelephonyService = "phone";
		public const string VibratorService = "vibrator";
		public const string WindowService = "window";
		public const string NfcService = "nfc";
		public const string FingerprintService = "fingerprint";
		public const string DownloadService = "download";
		public const string SearchService = "search";

		static readonly Dictionary<string, Java.Lang.Object> services = new ();
		static Android.Locations.LocationManager locationManager;

		public virtual Resources Resources => Resources.System;

		public Android.Graphics.Drawables.Drawable GetDrawable (int id) => Resources.GetDrawable (id, Theme);

		public virtual Context ApplicationContext => Android.App.Application.Context;

		public virtual string PackageName => Android.App.Application.Context?.PackageName;

		public virtual PackageManager PackageManager => PackageManager.Instance;

		public virtual ContentResolver ContentResolver => ContentResolver.Instance;

		/// <summary>
		/// Gives a new theme on every read here, where Android hands back the context's one theme.
		/// </summary>
		public virtual Resources.Theme Theme => Resources.NewTheme ();

		public virtual Java.IO.File FilesDir => AppDir ("files");

		public virtual Java.IO.File CacheDir => AppDir ("cache");

		public virtual Java.IO.File ExternalCacheDir => AppDir ("external-cache");

		public virtual Java.IO.File GetExternalFilesDir (string type) => AppDir (type == null ? "external-files" : Path.Combine ("external-files", type));

		/// <summary>
		/// The mode is ignored here.
		/// </summary>
		public virtual Java.IO.File GetDir (string name, FileCreationMode mode) => AppDir ("app_" + name);

		public virtual Java.IO.File DataDir => AppDir ("");

		static Java.IO.File AppDir (string name)
		{
			var root = Android.App.Application.Folder;
			if (string.IsNullOrEmpty (root)) {
				var local = System.Environment.GetFolderPath (System.Environment.SpecialFolder.LocalApplicationData);
				root = Path.Combine (string.IsNullOrEmpty (local) ? Path.GetTempPath () : local, "TorteZa");
			}
			var dir = Path.Combine (root, name);
			Directory.CreateDirectory (dir);
			return new Java.IO.File (dir);
		}

		public virtual Looper MainLooper => Looper.MainLooper;

		/// <summary>A system service by name: the inflater, window manager, soft keyboard and the services that the host registered.</summary>
		public virtual Java.Lang.Object GetSystemService (string name)
		{
			if (name == LayoutInflaterService)
				return new Android.Views.LayoutInflater (this) { PrivateFactory = this as Android.Views.LayoutInflater.IFactory2 };
			if (name == WindowService)
				return Android.Views.WindowManager.Instance;
			if (name == InputMethodService)
				return Android.Views.InputMethods.InputMethodManager.Instance;
			if (name == LocationService)
				return locationManager ??= new Android.Locations.LocationManager ();
			lock (services)
				return services.TryGetValue (name, out var service) ? service : null;
		}

		/// <summary>
		/// Always null here, whereas Android returns the service of that class.
		/// </summary>
		public Java.Lang.Object GetSystemService (Java.Lang.Class serviceClass) => null;

		/// <summary>Puts a system service in place, as the platform would have it.</summary>
		public static void RegisterSystemService (string name, Java.Lang.Object service)
		{
			lock (services)
				services [name] = service;
		}

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);

		public Java.Lang.ICharSequence GetText (int resId) => new Java.Lang.String (Resources.GetString (resId));

		public TypedArray ObtainStyledAttributes (IAttributeSet set, int [] attrs) => ObtainStyledAttributes (set, attrs, 0, 0);

		/// <summary>
		/// defStyleAttr and defStyleRes are ignored here, while Android falls back to them for
		/// attributes that the set leaves out.
		/// </summary>
		public TypedArray ObtainStyledAttributes (IAttributeSet set, int [] attrs, int defStyleAttr, int defStyleRes) => new TypedArray (Resources, set, attrs);

		public TypedArray ObtainStyledAttributes (int [] attrs) => new TypedArray (Resources, null, attrs);

		/// <summary>Starts the activity that the intent names: see Android.App.ActivityThread.</summary>
		public virtual void StartActivity (Intent intent) => Android.App.ActivityThread.StartActivity (this, intent, -1, null);

		/// <summary>
		/// The options bundle is dropped here.
		/// </summary>
		public virtual void StartActivity (Intent intent, Bundle options) => StartActivity (intent);

		public void StartActivity (Type type) => StartActivity (new Intent (this, type));

		public virtual ComponentName StartService (Intent service) => Android.App.ActivityThread.StartService (this, service);

		public virtual bool StopService (Intent service) => Android.App.ActivityThread.StopService (service);

		public virtual void SendBroadcast (Intent intent) => BroadcastReceiver.Send (this, intent);

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			BroadcastReceiver.Register (receiver, filter);
			// Always null here, while Android returns the current sticky intent that matches, if
			// any.
			return null;
		}

		/// <summary>
		/// The flags are ignored here.
		/// </summary>
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter, ReceiverFlags flags) => RegisterReceiver (receiver, filter);

		public virtual void UnregisterReceiver (BroadcastReceiver receiver) => BroadcastReceiver.Unregister (receiver);

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) => SharedPreferences.Open (AppDir ("shared_prefs").AbsolutePath, name);

		/// <summary>Every permission is granted on the stand-in device.</summary>
		public virtual Permission CheckSelfPermission (string permission) => Permission.Granted;

		public Android.Content.PM.ApplicationInfo ApplicationInfo => new Android.Content.PM.ApplicationInfo { PackageName = PackageName };

		public virtual Android.Content.Res.AssetManager Assets => Resources.Assets;
	}
}
