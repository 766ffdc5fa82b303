// Stand-in for Android.App.Application (Mono.Android): the app itself. The host creates it once
// (Application.Start), which makes it the app context and calls OnCreate. Its files lie under the
// folder that TORTEZA_APP_DIR names when it is created. Work (tasks, timers, threads) keeps the app
// in whose run it began, as a thread keeps its process: once an app is started afresh, the work of
// the one before still reads that app's files, and what it starts or shows doesn't come up.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		static Application current;
		static readonly AsyncLocal<Application> process = new ();
		readonly string folder = System.Environment.GetEnvironmentVariable ("TORTEZA_APP_DIR");

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Application () : base (null) { }

		/// <summary>The app context (android.app.Application.getApplicationContext): the running app.</summary>
		public static Context Context => process.Value ?? (current ??= new Application ());

		/// <summary>The folder of the app that the calling work belongs to.</summary>
		internal static string Folder => ((Application) Context).folder;

		/// <summary>
		/// Whether the context, and the work that calls, belong to the app that runs now, not to one whose
		/// process is gone (work of an earlier start may hold a context of the new one, such as its top activity).
		/// </summary>
		internal static bool IsRunning (Context context) => (context?.ApplicationContext ?? Context) == current && Context == current;

		public override Context ApplicationContext => this;

		public override string PackageName => packageName;

		string packageName = "torteza.droid";

		public virtual void OnCreate () { }

		public virtual void OnTerminate () { }

		public virtual void OnLowMemory () { }

		public virtual void OnTrimMemory (TrimMemory level) { }

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => ActivityThread.LifecycleCallbacks.Add (callback);

		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) => ActivityThread.LifecycleCallbacks.Remove (callback);

		/// <summary>Creates the app of this type under the package name and calls its OnCreate, as the platform does at launch.</summary>
		public static T Start<T> (string packageName) where T : Application, new ()
		{
			var app = new T { packageName = packageName };
			current = process.Value = app;
			app.OnCreate ();
			return app;
		}

		public static Application Start (Type type, string packageName)
		{
			var app = (Application) Activator.CreateInstance (type, true);
			app.packageName = packageName;
			current = process.Value = app;
			app.OnCreate ();
			return app;
		}

		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Android.OS.Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Android.OS.Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}
	}
}
