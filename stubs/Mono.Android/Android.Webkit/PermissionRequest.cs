// Stand-in for Android.Webkit.PermissionRequest (Mono.Android).
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/PermissionRequest", DoNotGenerateAcw = true)]
	public abstract class PermissionRequest : Java.Lang.Object
	{
		public abstract string [] GetResources ();

		public abstract void Grant (string [] resources);

		public abstract void Deny ();
	}
}
