// Stand-in for Android.App.KeyguardManager (Mono.Android): the lock screen; the stand-in phone has a
// secure one (a PIN).
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/KeyguardManager", DoNotGenerateAcw = true)]
	public class KeyguardManager : Java.Lang.Object
	{
		public bool IsKeyguardSecure => true;

		public bool IsDeviceSecure => true;

		public bool IsKeyguardLocked => false;
	}
}
