// Stand-in for Android.App.Service (Mono.Android): a background service, created by StartService
// (see ActivityThread) and told of each start.
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : ContextWrapper
	{
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Service () : base (null) { }

		public virtual void OnCreate () { }

		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

		public abstract IBinder OnBind (Intent intent);

		public virtual void OnDestroy () { }

		public void StopSelf () => ActivityThread.StopService (new Intent (this, GetType ()));
	}
}
