// Stand-in for Android.App.Fragment (Mono.Android): the platform's own (older) fragment, attached to an
// activity.
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Fragment", DoNotGenerateAcw = true)]
	public class Fragment : Java.Lang.Object
	{
		public Fragment () { }

		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Activity Activity { get; internal set; }

		public Android.Content.Context Context => Activity;

		public Bundle Arguments { get; set; }

		public string Tag { get; internal set; }

		/// <summary>
		/// These hooks are empty here; on Android, overriding OnAttach, OnCreate or OnStart to
		/// OnDetach without calling base throws SuperNotCalledException.
		/// </summary>
		public virtual void OnAttach (Android.Content.Context context) { }

		public virtual void OnCreate (Bundle savedInstanceState) { }

		public virtual Android.Views.View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState) => null;

		public virtual void OnViewCreated (Android.Views.View view, Bundle savedInstanceState) { }

		public virtual void OnStart () { }

		public virtual void OnResume () { }

		public virtual void OnPause () { }

		public virtual void OnStop () { }

		public virtual void OnDestroy () { }

		public virtual void OnDetach () { }
	}
}
