// Stand-in for AndroidX.Core.App.ActivityCompat (AndroidX): the compat helpers over an activity; a
// permission request goes to the activity itself, which answers it through OnRequestPermissionsResult.
using Android.App;
using Android.Runtime;

namespace AndroidX.Core.App
{
	[Register ("androidx/core/app/ActivityCompat", DoNotGenerateAcw = true)]
	public class ActivityCompat : Java.Lang.Object
	{
		protected ActivityCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static void RequestPermissions (Android.App.Activity activity, string [] permissions, int requestCode)
		{
			ArgumentNullException.ThrowIfNull (activity);
			ArgumentNullException.ThrowIfNull (permissions);
			activity.RequestPermissions (permissions, requestCode);
		}
	}
}
